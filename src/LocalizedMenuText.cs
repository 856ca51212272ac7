/*
 * On Awake, fills this object's UI Text with the localized menu text for textID.
 */
using UnityEngine;

public class LocalizedMenuText : MonoBehaviour {

    public string textID;

    void Awake()
    {
        GetComponent<UnityEngine.UI.Text>().text = ConqDataDB.Instance.GetMenuTextLocal(textID);
    }
}
