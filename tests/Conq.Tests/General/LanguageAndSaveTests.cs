/*
 * Checks that data holds up under conditions outside the game. The system language picks the menu
 * text, the sheets parse their numbers the same in any culture, and objects saved to prefs load
 * back after a new run. The tests that change the language or the culture put it back in a finally
 * block, so it is restored even when an assertion fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageAndSaveTests : GeneralTest
{
  // Menu text in the system language; languages the game has no column for read English.
  [Theory]
  [InlineData(SystemLanguage.Korean, "상점")]
  [InlineData(SystemLanguage.Spanish, "Shop")]
  public void MenuTextFollowsTheSystemLanguage(SystemLanguage language, string expected)
  {
    SystemLanguage before = Application.systemLanguage;
    Application.systemLanguage = language;
    try
    {
      // Runs here and again in finally, so it also runs when the assertion fails.
      ForgetDataDB();
      Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2");
      Assert.Equal(expected, GameObject.Find("Menu_Town/Btn_Shop/Text").GetComponent<Text>().text);
    }
    finally
    {
      Application.systemLanguage = before;
      ForgetDataDB();
    }
  }

  // The sheets' numbers read alike on a machine that writes decimals with a comma ("0.5" stays 0.5, not 5).
  [Fact]
  public void TheSheetsReadTheirNumbersAlikeInEveryCulture()
  {
    CultureInfo before = CultureInfo.CurrentCulture;
    try
    {
      foreach (Type sheet in new[] { typeof(GoogleFu.ActiveSkillSheet), typeof(GoogleFu.CharacterSheet), typeof(GoogleFu.ArenaWaves),
        typeof(GoogleFu.ItemSheet), typeof(GoogleFu.PassiveSkillSheet), typeof(GoogleFu.StageSheet) })
      {
        // Each sheet is read twice: under the invariant culture for the expected text, and under
        // German, which writes decimals with a comma.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string expected = Numbers(sheet);
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Assert.Equal(expected, Numbers(sheet));
      }
    }
    finally
    {
      CultureInfo.CurrentCulture = before;
    }
  }

  /// <summary>
  /// Creates the sheet through a constructor that may be non-public, takes its Rows field, and
  /// joins every float field of every row. The numbers are printed invariantly, so any difference
  /// comes from how the sheet parsed them.
  /// </summary>
  static string Numbers(Type sheet)
  {
    var rows = (IEnumerable)sheet.GetField("Rows").GetValue(Activator.CreateInstance(sheet, true));
    return string.Join(" ", rows.Cast<object>().SelectMany(row => row.GetType().GetFields().Where(f => f.FieldType == typeof(float))
      .Select(f => ((float)f.GetValue(row)).ToString(CultureInfo.InvariantCulture))));
  }

  // PlayerPrefsSerializer and the obscured prefs keep objects in the prefs, across runs.
  [Fact]
  public void SerializedObjectsAndObscuredPrefsLastBetweenRuns()
  {
    var party = new Dictionary<string, int[]> { { "Player_Cleric", new[] { 3, 120 } }, { "Player_Ranger", new[] { 1, 0 } } };
    PlayerPrefsSerializer.Save("Party", party);
    Hold<OPTest>("OPTest");
    Frames(1);

    // Starts a new run, so what loads next can only come from the prefs.
    NewRun();
    Assert.Equal(party, PlayerPrefsSerializer.Load<Dictionary<string, int[]>>("Party"));
    // The string that OPTest left under TYT must survive the new run.
    Assert.Equal("ANN==123123/123/123 :89", PlayerPrefs.GetString("TYT"));
    // A key that was never saved loads as null.
    Assert.Null(PlayerPrefsSerializer.Load<List<string>>("Nothing"));
    Assert.Equal(new[] { "a", "b" }, PlayerPrefsSerializer.Decode<string[]>(PlayerPrefsSerializer.Encode(new[] { "a", "b" })));
  }
}
