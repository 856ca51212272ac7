/*
 * Declares a serializable Item class and an ItemData component, both without members.
 */
using UnityEngine;

[System.Serializable]
public class Item
{
}

public class ItemData : MonoBehaviour
{
}
