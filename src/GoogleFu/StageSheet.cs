namespace GoogleFu {
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Stage table: the battle scenes Stage1 to Stage35, Extra1 to Extra20, Tutorial and Arena, then
	/// the challenge-mode rows Challenge0 (no change, for the stages without a challenge type) and
	/// Challenge1 to Challenge5. A main stage n gives 200n EXP, 30 + 20n gold
	/// and loot of tier 1 + (n-1)/4 (1 to 9); Extra n pays like main stage (7n+3)/4. Main stages
	/// cycle through challenge types 1 to 5. A Challenge row's description tells the challenge,
	/// and its _hpx, _atkx, _defx, _atkspeedx and _critx are the fractions added to every enemy's
	/// stats in that challenge (type 5 also gives loot one tier higher, in ConqLevelUIRootView).
	/// Every stage is _stagetype 0 (the whole selected party fights).
	/// </summary>
	public sealed class StageSheet : IGoogleFuDB {
		public string[] rowNames;
		public List<StageSheetRow> Rows = new List<StageSheetRow>();
		Dictionary<string, int> rowIndex = new Dictionary<string, int>();

		private StageSheet() {
			for (int n = 1; n <= 35; n++)
				AddStage("Stage" + n, "Stage " + n, n, (n - 1) % 5 + 1);
			for (int n = 1; n <= 20; n++)
				AddStage("Extra" + n, "Extra " + n, (7 * n + 3) / 4, 0);
			Add("Tutorial", "Tutorial", "Learn to lead the party: move, attack and use skills.", "Defeat the enemies.", 50, 20, 0, 0, 0, 0, 0, 0, 0);
			// The arena pays by the waves cleared (ConqLevelUIRootView); these are the first wave's.
			Add("Arena", "Arena", "Fight wave after wave of enemies for as long as you can.", "Survive the waves.", 500, 10, 0, 0, 0, 0, 0, 0, 0);
			Add("Challenge0", "Normal", "No challenge: enemies as usual.", "", 0, 0, 0, 0, 0, 0, 0, 0, 0);
			Add("Challenge1", "Challenge 1", "Enemies deal 30% more damage.", "", 0, 0, 0, 0, 0.3f, 0, 0, 0, 0);
			Add("Challenge2", "Challenge 2", "Enemies have 30% more defence.", "", 0, 0, 0, 0, 0, 0.3f, 0, 0, 0);
			Add("Challenge3", "Challenge 3", "Enemies have 50% more HP.", "", 0, 0, 0, 0.5f, 0, 0, 0, 0, 0);
			Add("Challenge4", "Challenge 4", "Enemies attack 30% faster and land 10% more critical hits.", "", 0, 0, 0, 0, 0, 0, 0.3f, 0.1f, 0);
			Add("Challenge5", "Challenge 5", "Enemies are stronger in every way. The loot is one tier higher.", "", 0, 0, 0, 0.3f, 0.2f, 0.2f, 0.1f, 0.05f, 0);

			rowNames = new string[rowIndex.Count];
			foreach (KeyValuePair<string, int> pair in rowIndex)
				rowNames[pair.Value] = pair.Key;
		}

		/// <summary>A battle stage whose rewards are those of main stage m.</summary>
		void AddStage(string key, string title, int m, int challengeType) {
			Add(key, title, "Clear the area of enemies.", "Defeat all enemies.", 200 * m, 30 + 20 * m, System.Math.Min(9, 1 + (m - 1) / 4),
				0, 0, 0, 0, 0, challengeType);
		}

		/// <summary>Adds one row; every language column holds the English text.</summary>
		void Add(string key, string title, string desc, string battleType, int exp, int gold, int itemTier,
			float hpx, float atkx, float defx, float atkspeedx, float critx, int challengeType) {
			rowIndex[key] = Rows.Count;
			Rows.Add(new StageSheetRow(title, desc, desc, desc, desc, desc, desc, desc, desc,
				battleType, battleType, battleType, battleType, battleType, battleType, battleType, battleType,
				"0", exp.ToString(), gold.ToString(), itemTier.ToString(), "1",
				hpx.ToString(CultureInfo.InvariantCulture), atkx.ToString(CultureInfo.InvariantCulture), defx.ToString(CultureInfo.InvariantCulture), atkspeedx.ToString(CultureInfo.InvariantCulture), critx.ToString(CultureInfo.InvariantCulture), challengeType.ToString()));
		}

		public static StageSheet Instance { get { return NestedStageSheet.instance; } }

		/// <summary>Builds the table on the first read of Instance.</summary>
		private class NestedStageSheet {
			static NestedStageSheet() { }
			internal static readonly StageSheet instance = new StageSheet();
		}

		public IGoogleFuRow GetGenRow(string in_RowString) { return GetRow(in_RowString); }

		/// <summary>The row named in_RowString ("Stage12", "Extra3", "Challenge2"), or null for a null or unknown name.</summary>
		public StageSheetRow GetRow(string in_RowString) {
			int i;
			if (in_RowString != null && rowIndex.TryGetValue(in_RowString, out i))
				return Rows[i];
			return null;
		}
	}
}
