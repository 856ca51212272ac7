/*
 * Shows a new localized shop comment each time the dialog is enabled, cycling through numbered
 * keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopDialog : MonoBehaviour
{
    public Text dialogText;
    string shopID;
    int index;
    private void OnEnable()
    {
        // Shows nothing until SetShopID has been called.
        if (shopID == null)
        {
            return;
        }
        // Cycles 1 to 6: after showing 6, index becomes 7 and resets here, so id shop gives
        // shop_Comment1 through shop_Comment6.
        if (index > 6)
        {
            index = 1;
        }
        dialogText.text = ConqDataDB.Instance.GetMenuTextLocal(shopID+"_Comment"+index);
        index++;
    }
    public void SetShopID(string id)
    {
        shopID = id;
        index = 1;
    }
}
