// What the world map scene holds.
using UnityEngine;

public static class MapScene
{
  public static void Build()
  {
    ConqMainSceneManager manager = GameHost.Hold<ConqMainSceneManager>();
    // The map's controller loads the stage's own scene, so the scene carries no battle scene names.
    manager._ToBattleTransition._Scenes = new string[0];
    manager._ToStartTransition._Scenes = new[] { "StartScene" };
    // The map marker walks on the map's navigation mesh; the map's root view holds it.
    PlayerArrowView arrow = GameHost.Hold<PlayerArrowView>();
    arrow.gameObject.AddComponent<NavMeshAgent>();
    ConqMainUIRootView root = GameHost.Hold<ConqMainUIRootView>();
    root._PlayerArrow = arrow;
    root.InitializeResolvedViewModel = true;
  }
}
