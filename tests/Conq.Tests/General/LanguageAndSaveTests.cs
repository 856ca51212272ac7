using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageAndSaveTests : GeneralTest
{
  // J30: menu text in the system language; languages the game has no column for read English.
  [Theory]
  [InlineData(SystemLanguage.Korean, "상점")]
  [InlineData(SystemLanguage.Spanish, "Shop")]
  public void MenuTextFollowsTheSystemLanguage(SystemLanguage language, string expected)
  {
    SystemLanguage before = Application.systemLanguage;
    Application.systemLanguage = language;
    try
    {
      // The data singleton reads the system language when it is built, so it is dropped after the
      // change.
      ForgetDataDB();
      Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2");
      Assert.Equal(expected, GameObject.Find("Menu_Town/Btn_Shop/Text").GetComponent<Text>().text);
    }
    finally
    {
      Application.systemLanguage = before;
      // Dropped again so the next test builds it with the real language.
      ForgetDataDB();
    }
  }

  // J33: PlayerPrefsSerializer and the obscured prefs keep objects in the prefs, across runs.
  [Fact]
  public void SerializedObjectsAndObscuredPrefsLastBetweenRuns()
  {
    var party = new Dictionary<string, int[]> { { "Player_Cleric", new[] { 3, 120 } }, { "Player_Ranger", new[] { 1, 0 } } };
    PlayerPrefsSerializer.Save("Party", party);
    // OPTest writes its obscured prefs during its first frame; they are checked after a new run.
    Hold<OPTest>("OPTest");
    Frames(1);

    NewRun();
    Assert.Equal(party, PlayerPrefsSerializer.Load<Dictionary<string, int[]>>("Party"));
    Assert.Equal("ANN==123123/123/123 :89", PlayerPrefs.GetString("TYT"));
    // A key never saved loads as null.
    Assert.Null(PlayerPrefsSerializer.Load<List<string>>("Nothing"));
    Assert.Equal(new[] { "a", "b" }, PlayerPrefsSerializer.Decode<string[]>(PlayerPrefsSerializer.Encode(new[] { "a", "b" })));
  }
}
