namespace GoogleFu {
	/// <summary>
	/// One level of the experience table: the total EXP at which level _lv begins.
	/// </summary>
	[System.Serializable]
	public class ExpSheetRow : IGoogleFuRow {
		public int _lv;
		public int _exp;

		/// <summary>
		/// Arguments are the cell text in column order; a cell that is not an integer leaves its
		/// field at 0.
		/// </summary>
		public ExpSheetRow(string __lv, string __exp) {
			int.TryParse(__lv, out _lv);
			int.TryParse(__exp, out _exp);
		}

		public int Length { get { return 2; } }

		public string this[int i] { get { return GetStringDataByIndex(i); } }

		public string GetStringDataByIndex(int index) {
			if (index == 0) return _lv.ToString();
			if (index == 1) return _exp.ToString();
			return string.Empty;
		}

		public string GetStringData(string colID) {
			switch (colID.ToLower()) {
				case "lv": return _lv.ToString();
				case "exp": return _exp.ToString();
			}
			return string.Empty;
		}

		public override string ToString() {
			return "{lv : " + _lv + "} {exp : " + _exp + "} ";
		}
	}
}
