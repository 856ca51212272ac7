// What the opening story scene holds.
using UnityEngine;
using UnityEngine.Events;

public static class OpeningScene
{
  /// <summary>The story's pages, shown one after another.</summary>
  public const int Pages = 3;

  public static void Build()
  {
    GameHost.Hold<ConqOpeningSceneManager>()._ToTutorialTransition._Scenes = new[] { "Tutorial" };
    // The title's root view: the story's last event runs its ToTutorial command.
    ConqStartUIRootViewViewBase root = GameHost.Hold<ConqStartUIRootViewViewBase>();
    StorySceneManager story = GameHost.Hold<StorySceneManager>();
    story.storyEvent = new UnityEvent[Pages + 1];
    GameObject previous = null;
    for (int i = 0; i < Pages; i++)
    {
      // A page shows, stays two seconds, fades out in one and then moves the story on.
      GameObject page = new GameObject("Story" + (i + 1), typeof(SpriteRenderer), typeof(FadeInOutByDotTween));
      page.SetActive(false);
      FadeInOutByDotTween fade = page.GetComponent<FadeInOutByDotTween>();
      fade.tweenType = FadeInOutByDotTween.TweenType.FadeOut;
      fade.from = 1;
      fade.delay = 2;
      fade.dutation = 1;
      fade.onComplete.AddListener(story.Next);
      GameObject hide = previous;
      story.storyEvent[i] = new UnityEvent();
      story.storyEvent[i].AddListener(() =>
      {
        if (hide != null) hide.SetActive(false);
        page.SetActive(true);
      });
      previous = page;
    }
    story.storyEvent[Pages] = new UnityEvent();
    story.storyEvent[Pages].AddListener(root.ExecuteToTutorial);
  }
}
