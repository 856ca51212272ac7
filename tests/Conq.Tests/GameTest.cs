using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, on fresh prefs: the title scene loaded and its first frame run. What
/// the engine logs is kept (see <see cref="NoErrors"/>).
/// </summary>
public abstract class GameTest : IDisposable
{
  protected readonly StringWriter Output = new StringWriter();
  /// <summary>What the engine logged: its console, kept for the test.</summary>
  protected readonly StringWriter Log = new StringWriter();
  readonly TextWriter console = Console.Out;

  protected GameTest()
  {
    Console.SetOut(Log);
    PlayerPrefs.Folder = Path.Combine(Path.GetTempPath(), "conq-tests-" + Guid.NewGuid().ToString("N"));
    EngineLoop.Reset();
    ForgetSaveData();
    ForgetDataDB();
    GameHost.Start();
  }

  /// <summary>Quits as the engine does, then starts again on the prefs file, as a new process would.</summary>
  protected void NewRun()
  {
    Type("quit");
    EngineLoop.Reset();
    PlayerPrefs.Reload();
    ForgetSaveData();
    ForgetDataDB();
    GameHost.Start();
  }

  /// <summary>A new process would build the save data anew from the prefs.</summary>
  protected static void ForgetSaveData()
  {
    typeof(GameSaveData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
  }

  /// <summary>The game's data singleton as a new process builds it (language, music mute, play speed).</summary>
  protected static void ForgetDataDB()
  {
    typeof(ConqDataDB).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
  }

  protected static ConqGameCoreViewModel Core
  {
    get { return GameManager.Container.Resolve<ConqGameCoreViewModel>("ConqGameCore"); }
  }

  /// <summary>A game saved in this slot with this much gold, play time and main stages cleared (and what
  /// <paramref name="more"/> sets).</summary>
  protected static void SavedGame(int gold, int playTime = 60, int stagesCleared = 0, Action<GameSaveData> more = null, int slot = 1)
  {
    GameSaveData save = GameSaveData.Instance;
    save.CurSaveIndex = slot;
    if (more != null) more(save);
    save.Gold = gold;
    save.PlayTime = playTime;
    save.MainStageCleared = stagesCleared;
    save.Save();
  }

  /// <summary>Runs typed commands as the host reads them; returns what it printed.</summary>
  protected string Type(params string[] lines)
  {
    foreach (string line in lines) GameHost.Execute(line, Output);
    return Output.ToString();
  }

  /// <summary>Steps the player loop n frames, as the host's `frames n`.</summary>
  protected static void Frames(int n)
  {
    for (int i = 0; i < n; i++) EngineLoop.Step(GameHost.FrameTime);
  }

  /// <summary>Steps the frames these seconds take, as the host's `wait s`.</summary>
  protected static void Seconds(float s) { Frames((int)Math.Ceiling(s / GameHost.FrameTime)); }

  /// <summary>Fails with the engine's log if it holds an exception or an error.</summary>
  protected void NoErrors()
  {
    string log = Log.ToString();
    if (log.Contains("Exception: ") || log.Contains("Error: ")) throw new Xunit.Sdk.XunitException(log);
  }

  public void Dispose()
  {
    Console.SetOut(console);
    EngineLoop.Reset();
    if (Directory.Exists(PlayerPrefs.Folder)) Directory.Delete(PlayerPrefs.Folder, true);
  }
}
