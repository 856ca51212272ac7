namespace GoogleFu {
	using System.Collections.Generic;

	/// <summary>
	/// Experience table, rows "lv1" to "lv99" in level order with _exp rising, as
	/// ConqDataDB.GetLevel walks it. Level lv starts at 40*(lv-1)^2 + 60*(lv-1) EXP: lv1 at 0, lv2 at
	/// 100, lv10 at 3,780, lv50 at 98,980, lv99 at 390,040.
	/// </summary>
	public sealed class ExpSheet : IGoogleFuDB {
		public string[] rowNames = new string[99];
		public List<ExpSheetRow> Rows = new List<ExpSheetRow>();
		Dictionary<string, int> rowIndex = new Dictionary<string, int>();

		private ExpSheet() {
			for (int lv = 1; lv <= 99; lv++) {
				int exp = 40 * (lv - 1) * (lv - 1) + 60 * (lv - 1);
				rowNames[lv - 1] = "lv" + lv;
				rowIndex[rowNames[lv - 1]] = lv - 1;
				Rows.Add(new ExpSheetRow(lv.ToString(), exp.ToString()));
			}
		}

		public static ExpSheet Instance { get { return NestedExpSheet.instance; } }

		/// <summary>Builds the table on the first read of Instance.</summary>
		private class NestedExpSheet {
			static NestedExpSheet() { }
			internal static readonly ExpSheet instance = new ExpSheet();
		}

		public IGoogleFuRow GetGenRow(string in_RowString) { return GetRow(in_RowString); }

		/// <summary>The row named in_RowString ("lv12"), or null for a null or unknown name.</summary>
		public ExpSheetRow GetRow(string in_RowString) {
			int i;
			if (in_RowString != null && rowIndex.TryGetValue(in_RowString, out i))
				return Rows[i];
			return null;
		}
	}
}
