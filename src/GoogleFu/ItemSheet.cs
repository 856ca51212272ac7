namespace GoogleFu {
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Item table. rowNames[i] is the id of Rows[i]. Every kind has one item for each tier 0 to 10,
	/// and the id's number is its tier: weapons WP_{Sword,Bow,Spear,Staff,Bo}_t, armor
	/// AR_{Leather,Mail,Robe}_t, accessories ACC_Tier{t}_{1,2,3}; then the two special rewards
	/// WP_Staff_101 and ACC_Tier7_101, which the random loot skips. _index is unique within a kind
	/// and below the save data's inventory sizes (60 weapons, 45 armors, 85 accessories). Shops:
	/// tiers 0-3 in Shop1, 4-6 in Shop2, 7-9 in Shop3; tier 10 and the specials are loot only.
	/// _type is the hero item type (CharacterSheet): sword, bow, spear, staff, bong, light, heavy,
	/// robe, all. "[**]" in a description is replaced by _value.
	/// </summary>
	public sealed class ItemSheet : IGoogleFuDB {
		public string[] rowNames;
		public List<ItemSheetRow> Rows = new List<ItemSheetRow>();
		Dictionary<string, int> rowIndex = new Dictionary<string, int>();

		static readonly string[] tierNames = { "Worn", "Plain", "Sturdy", "Fine", "Tempered", "Keen", "Superior", "Noble", "Masterwork", "Heroic", "Legendary" };

		private ItemSheet() {
			string[] weaponKinds = { "Sword", "Bow", "Spear", "Staff", "Bo" };
			string[] weaponTypes = { "sword", "bow", "spear", "staff", "bong" };
			for (int k = 0; k < weaponKinds.Length; k++) {
				for (int t = 0; t <= 10; t++) {
					// Stat columns: cooltimereduce, hpadd, hpregen, atkadd, defadd, critchanceadd,
					// skillcritchanceadd, skilleffectx, dodgepercentadd, lifedrainpercentadd,
					// attackspeedx, speedx, expgainx.
					float[] s = new float[13];
					s[3] = 5 + 12 * t;
					string extra;
					if (k == 0) { s[5] = 5 * t / 1000f; extra = "Critical chance +" + Pct(s[5]) + "%."; }
					else if (k == 1) { s[10] = t / 100f; extra = "Attack speed +" + Pct(s[10]) + "%."; }
					else if (k == 2) { s[1] = 10 * t; extra = "Max HP +" + s[1] + "."; }
					else if (k == 3) { s[7] = 2 * t / 100f; extra = "Skill effect +" + Pct(s[7]) + "%."; }
					else { s[8] = 5 * t / 1000f; extra = "Dodge chance +" + Pct(s[8]) + "%."; }
					Add("WP_" + weaponKinds[k] + "_" + t, k * 11 + t, tierNames[t] + " " + weaponKinds[k], t, weaponTypes[k],
						"Attack +[**]." + (t > 0 ? " " + extra : ""), s[3].ToString(), s);
				}
			}

			string[] armorKinds = { "Leather", "Mail", "Robe" };
			string[] armorNames = { "Leather Armor", "Mail", "Robe" };
			string[] armorTypes = { "light", "heavy", "robe" };
			for (int k = 0; k < armorKinds.Length; k++) {
				for (int t = 0; t <= 10; t++) {
					float[] s = new float[13];
					string extra = "";
					if (k == 0) { s[4] = 2 + 3 * t; s[1] = 20 + 30 * t; s[8] = 5 * t / 1000f; if (t > 0) extra = " Dodge chance +" + Pct(s[8]) + "%."; }
					else if (k == 1) { s[4] = 3 + 4 * t; s[1] = 30 + 40 * t; }
					else { s[4] = 1 + 2 * t; s[1] = 15 + 25 * t; s[0] = 2 * t / 10f; if (t > 0) extra = " Skill cool time -" + s[0] + "s."; }
					Add("AR_" + armorKinds[k] + "_" + t, k * 11 + t, tierNames[t] + " " + armorNames[k], t, armorTypes[k],
						"Defence +[**]. Max HP +" + s[1] + "." + extra, s[4].ToString(), s);
				}
			}

			for (int t = 0; t <= 10; t++) {
				float[] s = new float[13];
				s[1] = 20 + 30 * t; s[2] = 1 + t;
				Add("ACC_Tier" + t + "_1", t * 3, tierNames[t] + " Ring", t, "all",
					"Max HP +[**]. HP regeneration +" + s[2] + ".", s[1].ToString(), s);
				s = new float[13];
				s[5] = (1 + t) / 100f; s[6] = s[5];
				Add("ACC_Tier" + t + "_2", t * 3 + 1, tierNames[t] + " Amulet", t, "all",
					"Critical chance +[**]%. Skill critical chance +[**]%.", Pct(s[5]), s);
				s = new float[13];
				s[12] = (5 + 2 * t) / 100f; s[11] = (2 + t) / 100f;
				Add("ACC_Tier" + t + "_3", t * 3 + 2, tierNames[t] + " Charm", t, "all",
					"EXP gain +[**]%. Move speed +" + Pct(s[11]) + "%.", Pct(s[12]), s);
			}

			{
				// One-time rewards (Extra4 and Extra3 in ConqLevelUIRootView).
				float[] s = new float[13];
				s[3] = 101; s[7] = 0.3f; s[0] = 1;
				Add("WP_Staff_101", 55, "Keepsake Staff", 8, "staff", "Attack +[**]. Skill effect +30%. Skill cool time -1s.", "101", s);
				s = new float[13];
				s[9] = 0.05f; s[8] = 0.05f;
				Add("ACC_Tier7_101", 33, "Keepsake Charm", 7, "all", "Life drain +[**]%. Dodge chance +5%.", "5", s);
			}

			rowNames = new string[Rows.Count];
			for (int i = 0; i < Rows.Count; i++)
				rowNames[i] = Rows[i]._idreserve;
		}

		/// <summary>A fraction as a percent text: 0.05 gives "5".</summary>
		static string Pct(float f) {
			return ((float)System.Math.Round(f * 100f, 1)).ToString();
		}

		/// <summary>
		/// Adds one row; every language column holds the English text. Price rises with the tier:
		/// 40 * (tier + 1)^2. The numbers go through the row's own parsing, so they are written in
		/// the invariant culture.
		/// </summary>
		void Add(string id, int index, string name, int tier, string type, string desc, string value, float[] s) {
			string where = tier <= 3 ? "Shop1" : tier <= 6 ? "Shop2" : tier <= 9 ? "Shop3" : "";
			if (id.Contains("101")) where = "";
			rowIndex[id] = Rows.Count;
			Rows.Add(new ItemSheetRow(id, index.ToString(), name, name, name, name, name, name, name, name,
				tier.ToString(), (40 * (tier + 1) * (tier + 1)).ToString(), where, type,
				desc, desc, desc, desc, desc, desc, desc, desc, value,
				s[0].ToString(CultureInfo.InvariantCulture), ((int)s[1]).ToString(), ((int)s[2]).ToString(), ((int)s[3]).ToString(), ((int)s[4]).ToString(),
				s[5].ToString(CultureInfo.InvariantCulture), s[6].ToString(CultureInfo.InvariantCulture), s[7].ToString(CultureInfo.InvariantCulture), s[8].ToString(CultureInfo.InvariantCulture), s[9].ToString(CultureInfo.InvariantCulture),
				s[10].ToString(CultureInfo.InvariantCulture), s[11].ToString(CultureInfo.InvariantCulture), s[12].ToString(CultureInfo.InvariantCulture)));
		}

		public static ItemSheet Instance { get { return NestedItemSheet.instance; } }

		/// <summary>Builds the table on the first read of Instance.</summary>
		private class NestedItemSheet {
			static NestedItemSheet() { }
			internal static readonly ItemSheet instance = new ItemSheet();
		}

		public IGoogleFuRow GetGenRow(string in_RowString) { return GetRow(in_RowString); }

		/// <summary>The row whose id is in_RowString, or null for a null or unknown id.</summary>
		public ItemSheetRow GetRow(string in_RowString) {
			int i;
			if (in_RowString != null && rowIndex.TryGetValue(in_RowString, out i))
				return Rows[i];
			return null;
		}
	}
}
