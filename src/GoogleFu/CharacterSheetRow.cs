/*
 * Holds one parsed character sheet row of 29 columns: identity and equipment text, descriptions in
 * eight languages, and numeric and true/false combat stats. The constructor trims the text cells
 * and parses the rest. GetStringDataByIndex, the indexer and GetStringData return fields as text
 * under one numbering, from 0 for index to 28 for rewardexp, and ToString lists them in that
 * order. Changing a column means updating the constructor, both switches, the name map, ToString
 * and Length together; otherwise positions and names will disagree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GoogleFu {
	[SerializableAttribute()]
	public class CharacterSheetRow : IGoogleFuRow
	{

		/// <summary>
		/// These fields are public and are set only by the constructor. Each keeps its default
		/// value, 0 or false, when its cell fails to parse.
		/// </summary>
		public int _index;
		public string _name;
		public bool _ismelee;
		public string _classtype;
		public string _weapontype;
		public string _armortype;
		public string _acctype;
		public string _descriptionkorean;
		public string _descriptionenglish;
		public string _descriptionjapanese;
		public string _descriptionchinesesimplified;
		public string _descriptionchinesetraditional;
		public string _descriptionrussian;
		public string _descriptionfrench;
		public string _descriptiongerman;
		public float _attacktime;
		public int _basehp;
		public int _baseatk;
		public int _basedef;
		public float _basespd;
		public int _initlv;
		public int _lvadvhp;
		public int _lvadvatk;
		public int _lvadvdef;
		public bool _weakestfirst;
		public float _basedodge;
		public float _critchance;
		public float _skillcritchanct;
		public int _rewardexp;

		public CharacterSheetRow (
			string __index,
			string __name,
			string __ismelee,
			string __classtype,
			string __weapontype,
			string __armortype,
			string __acctype,
			string __descriptionkorean,
			string __descriptionenglish,
			string __descriptionjapanese,
			string __descriptionchinesesimplified,
			string __descriptionchinesetraditional,
			string __descriptionrussian,
			string __descriptionfrench,
			string __descriptiongerman,
			string __attacktime,
			string __basehp,
			string __baseatk,
			string __basedef,
			string __basespd,
			string __initlv,
			string __lvadvhp,
			string __lvadvatk,
			string __lvadvdef,
			string __weakestfirst,
			string __basedodge,
			string __critchance,
			string __skillcritchanct,
			string __rewardexp
		)
		{
			{
				int result;
				// int.TryParse uses the current culture, so "12" gives 12, while an empty or
				// decimal cell such as "3.0" leaves 0.
				if(int.TryParse(__index, out result)) { _index = result; }
			}
			// Trim throws on null, so every text argument must be non-null. After construction
			// every string field is non-null, which the readers below rely on when they call
			// ToString.
			_name = __name.Trim();
			{
				bool result;
				// bool.TryParse accepts "true" or "false" in any letter case with surrounding
				// spaces, so "TRUE" gives true. A cell of "1", "yes" or nothing leaves false.
				if(bool.TryParse(__ismelee, out result)) { _ismelee = result; }
			}
			_classtype = __classtype.Trim();
			_weapontype = __weapontype.Trim();
			_armortype = __armortype.Trim();
			_acctype = __acctype.Trim();
			// The eight description cells are kept as trimmed text with no parsing, so any
			// content, including an empty cell, is stored as given.
			_descriptionkorean = __descriptionkorean.Trim();
			_descriptionenglish = __descriptionenglish.Trim();
			_descriptionjapanese = __descriptionjapanese.Trim();
			_descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
			_descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
			_descriptionrussian = __descriptionrussian.Trim();
			_descriptionfrench = __descriptionfrench.Trim();
			_descriptiongerman = __descriptiongerman.Trim();
			{
				// Float cells parse by the invariant culture, so "1.5" reads as 1.5 on any machine;
				// a cell that fails leaves the field at 0.
				float result;
				if(float.TryParse(__attacktime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _attacktime = result; }
			}
			{
				int result;
				// Base stats parse as whole numbers only; a cell such as "150.5" fails, and the
				// stat stays 0 instead of being rounded.
				if(int.TryParse(__basehp, out result)) { _basehp = result; }
			}
			{
				int result;
				if(int.TryParse(__baseatk, out result)) { _baseatk = result; }
			}
			{
				int result;
				if(int.TryParse(__basedef, out result)) { _basedef = result; }
			}
			{
				float result;
				// basespd parses like attacktime, with the invariant culture, while the integer
				// stats around it use the current culture.
				if(float.TryParse(__basespd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _basespd = result; }
			}
			{
				int result;
				// initlv and the three lvadv columns follow the same integer rule and fall back to
				// 0 on any parse failure.
				if(int.TryParse(__initlv, out result)) { _initlv = result; }
			}
			{
				int result;
				if(int.TryParse(__lvadvhp, out result)) { _lvadvhp = result; }
			}
			{
				int result;
				if(int.TryParse(__lvadvatk, out result)) { _lvadvatk = result; }
			}
			{
				int result;
				if(int.TryParse(__lvadvdef, out result)) { _lvadvdef = result; }
			}
			{
				bool result;
				// This follows the same rule as ismelee: only a true/false word sets the flag, and
				// anything else leaves it false.
				if(bool.TryParse(__weakestfirst, out result)) { _weakestfirst = result; }
			}
			{
				float result;
				// The three floats from here on use the invariant culture with thousands
				// separators allowed, so "0.05" reads as 0.05 and "1,000" reads as 1000.
				if(float.TryParse(__basedodge, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _basedodge = result; }
			}
			{
				float result;
				if(float.TryParse(__critchance, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _critchance = result; }
			}
			{
				float result;
				if(float.TryParse(__skillcritchanct, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _skillcritchanct = result; }
			}
			{
				int result;
				if(int.TryParse(__rewardexp, out result)) { _rewardexp = result; }
			}
		}

		/// <summary>
		/// This must equal the number of switch cases below; the readers treat 0 to 28 as the valid
		/// positions.
		/// </summary>
		public int Length { get {return 29; } }

		public string this[int i] {
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Maps a position to its field's text, and an index outside 0 to 28 returns the empty
		/// string. Bools print as "True" or "False", and floats use the current culture, so 1.5 may
		/// print as "1,5".
		/// </summary>
		public string GetStringDataByIndex(int index) {
		string result_data = string.Empty;
		switch (index) {
			case 0:
				result_data = _index.ToString();
				break;
			case 1:
				result_data = _name.ToString();
				break;
			case 2:
				result_data = _ismelee.ToString();
				break;
			case 3:
				result_data = _classtype.ToString();
				break;
			case 4:
				result_data = _weapontype.ToString();
				break;
			case 5:
				result_data = _armortype.ToString();
				break;
			case 6:
				result_data = _acctype.ToString();
				break;
			case 7:
				result_data = _descriptionkorean.ToString();
				break;
			case 8:
				result_data = _descriptionenglish.ToString();
				break;
			case 9:
				result_data = _descriptionjapanese.ToString();
				break;
			case 10:
				result_data = _descriptionchinesesimplified.ToString();
				break;
			case 11:
				result_data = _descriptionchinesetraditional.ToString();
				break;
			case 12:
				result_data = _descriptionrussian.ToString();
				break;
			case 13:
				result_data = _descriptionfrench.ToString();
				break;
			case 14:
				result_data = _descriptiongerman.ToString();
				break;
			case 15:
				result_data = _attacktime.ToString();
				break;
			case 16:
				result_data = _basehp.ToString();
				break;
			case 17:
				result_data = _baseatk.ToString();
				break;
			case 18:
				result_data = _basedef.ToString();
				break;
			case 19:
				result_data = _basespd.ToString();
				break;
			case 20:
				result_data = _initlv.ToString();
				break;
			case 21:
				result_data = _lvadvhp.ToString();
				break;
			case 22:
				result_data = _lvadvatk.ToString();
				break;
			case 23:
				result_data = _lvadvdef.ToString();
				break;
			case 24:
				result_data = _weakestfirst.ToString();
				break;
			case 25:
				result_data = _basedodge.ToString();
				break;
			case 26:
				result_data = _critchance.ToString();
				break;
			case 27:
				result_data = _skillcritchanct.ToString();
				break;
			case 28:
				result_data = _rewardexp.ToString();
				break;
		}
			return result_data;
		}


		/// <summary>
		/// The map is built lazily once and shared by all rows. Its 29 keys must stay lowercase
		/// because lookups lowercase the requested name before searching.
		/// </summary>
		private static Dictionary<string, int> stringComparerDict;
		public string GetStringData(string colID) {
		string result_data = string.Empty;
		if (stringComparerDict == null) {
			// A capacity of 29 matches the column count, so filling the map needs no resizing.
			stringComparerDict = new Dictionary<string, int>(29);
			stringComparerDict.Add("index", 0);
			stringComparerDict.Add("name", 1);
			stringComparerDict.Add("ismelee", 2);
			stringComparerDict.Add("classtype", 3);
			stringComparerDict.Add("weapontype", 4);
			stringComparerDict.Add("armortype", 5);
			stringComparerDict.Add("acctype", 6);
			stringComparerDict.Add("descriptionkorean", 7);
			stringComparerDict.Add("descriptionenglish", 8);
			stringComparerDict.Add("descriptionjapanese", 9);
			stringComparerDict.Add("descriptionchinesesimplified", 10);
			stringComparerDict.Add("descriptionchinesetraditional", 11);
			stringComparerDict.Add("descriptionrussian", 12);
			stringComparerDict.Add("descriptionfrench", 13);
			stringComparerDict.Add("descriptiongerman", 14);
			stringComparerDict.Add("attacktime", 15);
			stringComparerDict.Add("basehp", 16);
			stringComparerDict.Add("baseatk", 17);
			stringComparerDict.Add("basedef", 18);
			stringComparerDict.Add("basespd", 19);
			stringComparerDict.Add("initlv", 20);
			stringComparerDict.Add("lvadvhp", 21);
			stringComparerDict.Add("lvadvatk", 22);
			stringComparerDict.Add("lvadvdef", 23);
			stringComparerDict.Add("weakestfirst", 24);
			stringComparerDict.Add("basedodge", 25);
			stringComparerDict.Add("critchance", 26);
			stringComparerDict.Add("skillcritchanct", 27);
			stringComparerDict.Add("rewardexp", 28);
		}
		int result;

		// For example, "BaseHP" becomes "basehp", finds 16 and returns _basehp as text. An unknown
		// name returns empty text, and a null colID throws on ToLower.
		if (stringComparerDict.TryGetValue(colID.ToLower(), out result)) {
			switch (result) {
			case 0:
				result_data = _index.ToString();
				break;
			case 1:
				result_data = _name.ToString();
				break;
			case 2:
				result_data = _ismelee.ToString();
				break;
			case 3:
				result_data = _classtype.ToString();
				break;
			case 4:
				result_data = _weapontype.ToString();
				break;
			case 5:
				result_data = _armortype.ToString();
				break;
			case 6:
				result_data = _acctype.ToString();
				break;
			case 7:
				result_data = _descriptionkorean.ToString();
				break;
			case 8:
				result_data = _descriptionenglish.ToString();
				break;
			case 9:
				result_data = _descriptionjapanese.ToString();
				break;
			case 10:
				result_data = _descriptionchinesesimplified.ToString();
				break;
			case 11:
				result_data = _descriptionchinesetraditional.ToString();
				break;
			case 12:
				result_data = _descriptionrussian.ToString();
				break;
			case 13:
				result_data = _descriptionfrench.ToString();
				break;
			case 14:
				result_data = _descriptiongerman.ToString();
				break;
			case 15:
				result_data = _attacktime.ToString();
				break;
			case 16:
				result_data = _basehp.ToString();
				break;
			case 17:
				result_data = _baseatk.ToString();
				break;
			case 18:
				result_data = _basedef.ToString();
				break;
			case 19:
				result_data = _basespd.ToString();
				break;
			case 20:
				result_data = _initlv.ToString();
				break;
			case 21:
				result_data = _lvadvhp.ToString();
				break;
			case 22:
				result_data = _lvadvatk.ToString();
				break;
			case 23:
				result_data = _lvadvdef.ToString();
				break;
			case 24:
				result_data = _weakestfirst.ToString();
				break;
			case 25:
				result_data = _basedodge.ToString();
				break;
			case 26:
				result_data = _critchance.ToString();
				break;
			case 27:
				result_data = _skillcritchanct.ToString();
				break;
			case 28:
				result_data = _rewardexp.ToString();
				break;
			}
		}
			return result_data;
		}

		/// <summary>
		/// Lists all 29 columns in position order as "{name : value} " pairs, ending with a
		/// trailing space; description texts appear in full.
		/// </summary>
		public override string ToString() {
			string s = string.Empty;
			s += "{index : " + _index.ToString() + "} ";
			s += "{name : " + _name.ToString() + "} ";
			s += "{ismelee : " + _ismelee.ToString() + "} ";
			s += "{classtype : " + _classtype.ToString() + "} ";
			s += "{weapontype : " + _weapontype.ToString() + "} ";
			s += "{armortype : " + _armortype.ToString() + "} ";
			s += "{acctype : " + _acctype.ToString() + "} ";
			s += "{descriptionkorean : " + _descriptionkorean.ToString() + "} ";
			s += "{descriptionenglish : " + _descriptionenglish.ToString() + "} ";
			s += "{descriptionjapanese : " + _descriptionjapanese.ToString() + "} ";
			s += "{descriptionchinesesimplified : " + _descriptionchinesesimplified.ToString() + "} ";
			s += "{descriptionchinesetraditional : " + _descriptionchinesetraditional.ToString() + "} ";
			s += "{descriptionrussian : " + _descriptionrussian.ToString() + "} ";
			s += "{descriptionfrench : " + _descriptionfrench.ToString() + "} ";
			s += "{descriptiongerman : " + _descriptiongerman.ToString() + "} ";
			s += "{attacktime : " + _attacktime.ToString() + "} ";
			s += "{basehp : " + _basehp.ToString() + "} ";
			s += "{baseatk : " + _baseatk.ToString() + "} ";
			s += "{basedef : " + _basedef.ToString() + "} ";
			s += "{basespd : " + _basespd.ToString() + "} ";
			s += "{initlv : " + _initlv.ToString() + "} ";
			s += "{lvadvhp : " + _lvadvhp.ToString() + "} ";
			s += "{lvadvatk : " + _lvadvatk.ToString() + "} ";
			s += "{lvadvdef : " + _lvadvdef.ToString() + "} ";
			s += "{weakestfirst : " + _weakestfirst.ToString() + "} ";
			s += "{basedodge : " + _basedodge.ToString() + "} ";
			s += "{critchance : " + _critchance.ToString() + "} ";
			s += "{skillcritchanct : " + _skillcritchanct.ToString() + "} ";
			s += "{rewardexp : " + _rewardexp.ToString() + "} ";
			return s;
		}
	}
}
