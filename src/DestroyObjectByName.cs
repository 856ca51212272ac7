/*
 * Destroys a scene object looked up by name, doing nothing when no active object matches, and
 * flags the game data for saving.
 */
using UnityEngine;

public class DestroyObjectByName : MonoBehaviour {

	public DestroyObjectByName()
    {

    }

    public void DestoryObject(string name)
    {
        GameObject toDestroy = GameObject.Find(name);
        if (toDestroy != null)
            DestroyObject(toDestroy);
    }

    public void SaveGameData()
    {
        GameSaveData.Instance.needToSave = true;
    }
}
