using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, on fresh prefs: the title scene loaded and its first frame run.
/// </summary>
public abstract class GameTest : IDisposable
{
  protected readonly StringWriter Output = new StringWriter();

  protected GameTest()
  {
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

  /// <summary>Runs typed commands as the host reads them; returns what it printed.</summary>
  protected string Type(params string[] lines)
  {
    foreach (string line in lines) GameHost.Execute(line, Output);
    return Output.ToString();
  }

  public void Dispose()
  {
    EngineLoop.Reset();
    if (Directory.Exists(PlayerPrefs.Folder)) Directory.Delete(PlayerPrefs.Folder, true);
  }
}
