// What the title scene holds.
public static class TitleScene
{
  public static void Build()
  {
    ConqStartSceneManager manager = GameHost.Hold<ConqStartSceneManager>();
    manager._ToMainTransition._Scenes = new[] { "MainScene" };
    manager._ToOpeningTransition._Scenes = new[] { "OpeningScene" };
  }
}
