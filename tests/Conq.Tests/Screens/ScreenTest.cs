using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>A game started on fresh prefs (a screen must log no error) and the player's hand: clicks on scene
/// objects by path.</summary>
public abstract class ScreenTest : GameTest
{
  /// <summary>Loads slot 1 (a new game unless saved) and enters the map.</summary>
  protected void EnterMap()
  {
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2");
  }

  /// <summary>An object under the scene's canvas or under an active root object, active or not:
  /// "ShopPage/BuyItems", "Map/Spot_Town"; "List/Slot#2" is the list's third child.</summary>
  protected static GameObject At(string path)
  {
    int hash = path.IndexOf('#');
    if (hash >= 0)
    {
      string parent = path.Substring(0, path.LastIndexOf('/'));
      return At(parent).transform.GetChild(int.Parse(path.Substring(hash + 1))).gameObject;
    }
    GameObject canvas = GameObject.Find("Canvas");
    Transform found = canvas != null ? canvas.transform.Find(path) : null;
    if (found == null)
    {
      string[] parts = path.Split(new[] { '/' }, 2);
      GameObject root = GameObject.Find(parts[0]);
      found = root == null ? null : parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
    }
    if (found == null) throw new ArgumentException("nothing at " + path);
    return found.gameObject;
  }

  /// <summary>The path of the listed item slot under <paramref name="list"/> that shows the item.</summary>
  protected static string Slot(string list, string itemId)
  {
    foreach (Transform t in At(list).transform)
      if (t.gameObject.activeSelf && t.GetComponent<ConqItemView>().ConqItem.ID == itemId) return list + "/" + t.name + "#" + t.GetSiblingIndex();
    throw new ArgumentException(itemId + " is not listed in " + list);
  }

  protected static T At<T>(string path) where T : Component
  {
    return At(path).GetComponent<T>();
  }

  /// <summary>Taps each object in turn, a frame apart.</summary>
  protected static void Click(params string[] paths)
  {
    foreach (string path in paths)
    {
      EventSystem.Click(At(path));
      Frames(1);
    }
  }
}
