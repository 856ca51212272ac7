// What the opening story scene holds.
public static class OpeningScene
{
  public static void Build()
  {
    GameHost.Hold<ConqOpeningSceneManager>()._ToTutorialTransition._Scenes = new[] { "Tutorial" };
  }
}
