// What a battle scene (one per stage, named after it) holds.
public static class BattleScene
{
  public static void Build()
  {
    GameHost.Hold<ConqBattleSceneManager>()._ToMainTransition._Scenes = new[] { "MainScene" };
  }
}
