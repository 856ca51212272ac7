namespace GoogleFu {
	using System.Collections.Generic;

	/// <summary>
	/// Stage dialogue. For every battle scene (Stage1-35, Extra1-20, Tutorial, Arena) and every run
	/// DialogQueue can start (keys "&lt;Stage&gt;_i", "_Endi", "_EndEndi", "_EndEndEndi",
	/// "_EndEndEndEndi", i from 1) there are two lines and a row with _index 10000 that ends the
	/// run, then one more line and a second 10000 row for a ResumeTalk after it. Speakers are the
	/// three heroes open from the start (portraits "Knight_Face", "Ranger_Face", "Cleric_Face").
	/// </summary>
	public sealed class DialogSheet : IGoogleFuDB {
		public string[] rowNames;
		public List<DialogSheetRow> Rows = new List<DialogSheetRow>();
		Dictionary<string, int> rowIndex = new Dictionary<string, int>();

		private DialogSheet() {
			List<string> stages = new List<string>();
			for (int n = 1; n <= 35; n++) stages.Add("Stage" + n);
			for (int n = 1; n <= 20; n++) stages.Add("Extra" + n);
			stages.Add("Tutorial");
			stages.Add("Arena");

			foreach (string stage in stages) {
				bool bossStage = stage.StartsWith("Stage") && int.Parse(stage.Substring(5)) % 5 == 0;
				string run = stage + "_";
				Add(run, 1, bossStage, "Knight_Face", true, bossStage ? "Something big is coming. Stay together." : "Enemies ahead. Stay together.");
				Add(run, 2, false, "Cleric_Face", false, "We are ready.");
				End(run, 3);
				Add(run, 4, false, "Knight_Face", true, "Keep going.");
				End(run, 5);

				run = stage + "_End";
				Add(run, 1, false, "Knight_Face", true, "The area is clear.");
				Add(run, 2, false, "Ranger_Face", false, "Let's move on.");
				End(run, 3);
				Add(run, 4, false, "Knight_Face", true, "Onward.");
				End(run, 5);

				foreach (string more in new string[] { "_EndEnd", "_EndEndEnd", "_EndEndEndEnd" }) {
					run = stage + more;
					Add(run, 1, false, "Knight_Face", true, "Stay alert.");
					Add(run, 2, false, "Cleric_Face", false, "Right behind you.");
					End(run, 3);
					Add(run, 4, false, "Ranger_Face", false, "All quiet now.");
					End(run, 5);
				}
			}

			rowNames = new string[Rows.Count];
			foreach (KeyValuePair<string, int> pair in rowIndex)
				rowNames[pair.Value] = pair.Key;
		}

		/// <summary>A line: the row's _index is its number in the run, every language holds the English text.</summary>
		void Add(string run, int i, bool shake, string image, bool isLeft, string text) {
			rowIndex[run + i] = Rows.Count;
			Rows.Add(new DialogSheetRow(i.ToString(), shake.ToString(), image, isLeft.ToString(), text, text, text, text, text, text, text, text));
		}

		/// <summary>The row that ends a run.</summary>
		void End(string run, int i) {
			rowIndex[run + i] = Rows.Count;
			Rows.Add(new DialogSheetRow("10000", "False", "", "False", "", "", "", "", "", "", "", ""));
		}

		public static DialogSheet Instance { get { return NestedDialogSheet.instance; } }

		/// <summary>Builds the table on the first read of Instance.</summary>
		private class NestedDialogSheet {
			static NestedDialogSheet() { }
			internal static readonly DialogSheet instance = new DialogSheet();
		}

		public IGoogleFuRow GetGenRow(string in_RowString) { return GetRow(in_RowString); }

		/// <summary>The row named in_RowString ("Stage3_2", "Extra1_End1"), or null for a null or unknown key.</summary>
		public DialogSheetRow GetRow(string in_RowString) {
			int i;
			if (in_RowString != null && rowIndex.TryGetValue(in_RowString, out i))
				return Rows[i];
			return null;
		}
	}
}
