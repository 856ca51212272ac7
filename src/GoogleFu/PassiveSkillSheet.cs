namespace GoogleFu {
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Passive skill table: nine passives for each of the twelve heroes, keyed
	/// "&lt;Hero&gt;_Passive_1" to "_9" where Hero is the part after "Player_" in the CharacterSheet id.
	/// Every hero has the same nine, each raising one stat by its amount per skill level (up to
	/// level 9): HP, attack, defence, HP regeneration, critical chance, dodge chance, attack speed,
	/// skill effect, skill cool time. "[**]" in a description is replaced by _value.
	/// </summary>
	public sealed class PassiveSkillSheet : IGoogleFuDB {
		public string[] rowNames;
		public List<PassiveSkillSheetRow> Rows = new List<PassiveSkillSheetRow>();
		Dictionary<string, int> rowIndex = new Dictionary<string, int>();

		private PassiveSkillSheet() {
			string[] heroes = { "KnightHero", "Paladin", "CursedKnight", "Spartan", "Ranger", "IceWizard", "FireMage", "MysteriousMage", "DarkMage", "Cleric", "BotanicalWitch", "EasternMaster" };
			string[] names = { "Vitality", "Strength", "Toughness", "Regeneration", "Precision", "Evasion", "Swiftness", "Focus", "Quick Mind" };
			string[] descs = { "Max HP +[**]% per level.", "Attack +[**]% per level.", "Defence +[**]% per level.", "HP regeneration +[**] per level.", "Critical chance +[**]% per level.", "Dodge chance +[**]% per level.", "Attack speed +[**]% per level.", "Skill effect +[**]% per level.", "Skill cool time -[**]s per level." };
			string[] values = { "3", "3", "3", "1", "1", "1", "2", "3", "0.3" };
			// Amount per level, in the row's column order: cooltimereduce, hpx, atkx, defx, hpregen,
			// critchanceadd, skillcritchanceadd, skilleffectx, dodgepercentadd, lifedrainpercentadd,
			// attackspeedx, speedx, expgainx. Passive k sets column col[k] to amount[k].
			int[] col = { 1, 2, 3, 4, 5, 8, 10, 7, 0 };
			float[] amount = { 0.03f, 0.03f, 0.03f, 1f, 0.01f, 0.01f, 0.02f, 0.03f, 0.3f };

			List<string> keys = new List<string>();
			foreach (string hero in heroes) {
				for (int k = 0; k < 9; k++) {
					string[] s = new string[13];
					for (int c = 0; c < 13; c++) s[c] = "0";
					s[col[k]] = amount[k].ToString(CultureInfo.InvariantCulture);
					string n = names[k], d = descs[k];
					rowIndex[hero + "_Passive_" + (k + 1)] = Rows.Count;
					keys.Add(hero + "_Passive_" + (k + 1));
					Rows.Add(new PassiveSkillSheetRow(n, n, n, n, n, n, n, n, d, d, d, d, d, d, d, d,
						float.Parse(values[k], System.Globalization.CultureInfo.InvariantCulture).ToString(),
						s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11], s[12], amount[k].ToString(CultureInfo.InvariantCulture)));
				}
			}
			rowNames = keys.ToArray();
		}

		public static PassiveSkillSheet Instance { get { return NestedPassiveSkillSheet.instance; } }

		/// <summary>Builds the table on the first read of Instance.</summary>
		private class NestedPassiveSkillSheet {
			static NestedPassiveSkillSheet() { }
			internal static readonly PassiveSkillSheet instance = new PassiveSkillSheet();
		}

		public IGoogleFuRow GetGenRow(string in_RowString) { return GetRow(in_RowString); }

		/// <summary>The row named in_RowString ("Ranger_Passive_3"), or null for a null or unknown key.</summary>
		public PassiveSkillSheetRow GetRow(string in_RowString) {
			int i;
			if (in_RowString != null && rowIndex.TryGetValue(in_RowString, out i))
				return Rows[i];
			return null;
		}
	}
}
