/*
 * Save and Load both have empty bodies, so calling them has no effect.
 */
using UnityEngine;
public class SaveAndLoad : MonoBehaviour
{
    public void Save()
    {
    }

    public void Load()
    {
    }
}
