/*
 * Replaces the sprite on the Image of the direct child named "Frame".
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopFrontConfig : MonoBehaviour
{
    public void SetSprite(Sprite frame)
    {
        transform.FindChild("Frame").GetComponent<Image>().sprite = frame;
    }
}
