/*
 * Plays the opening story page by page. For each page it waits one second, checks that only that
 * page's object is shown, then waits two more. After the last page, the battle scene manager and
 * the Tutorial scene take over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The opening story fires its events in order, then the tutorial battle loads.
public class StoryTests : GeneralTest
{
  [Fact]
  public void TheStoryPagesShowInOrderThenTheTutorialLoads()
  {
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToOpening", "frames 1");
    Assert.IsType<ConqOpeningSceneManager>(GameManager.ActiveSceneManager);

    // Each page gets 3 s: the check comes 1 s in.
    for (int page = 1; page <= OpeningScene.Pages; page++)
    {
      Seconds(1);
      string[] shown = Enumerable.Range(1, OpeningScene.Pages).Where(i => GameObject.Find("Story" + i) != null)
        .Select(i => "Story" + i).ToArray();
      Assert.Equal(new[] { "Story" + page }, shown);
      Seconds(2);
    }
    Frames(2);
    Assert.IsType<ConqBattleSceneManager>(GameManager.ActiveSceneManager);
    Assert.Equal("Tutorial", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
}
