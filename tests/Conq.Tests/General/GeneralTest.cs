using System;
using UnityEngine;

/// <summary>Scene objects for the general tests.</summary>
public abstract class GeneralTest : GameTest
{
  /// <summary>An object holding T, set up (its references, as the scene gives them) before it wakes.</summary>
  protected static T Hold<T>(string name, Action<T> setup = null, params Type[] others) where T : Component
  {
    GameObject go = new GameObject(name);
    go.SetActive(false);
    foreach (Type type in others) go.AddComponent(type);
    T component = go.AddComponent<T>();
    if (setup != null) setup(component);
    go.SetActive(true);
    return component;
  }
}
