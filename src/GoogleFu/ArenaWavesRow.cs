/*
 * Holds one parsed arena wave row. The constructor turns ten cell strings into typed fields, and
 * three readers give those fields back as text: by position, by column name, or all at once.
 * Position and name share one numbering, from 0 for idreverse to 9 for rewarditemtier, which
 * Length reports as 10. A bad number or an unknown key gives 0 or empty text rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GoogleFu {
	[SerializableAttribute()]
	public class ArenaWavesRow : IGoogleFuRow
	{

		public string _idreverse;
		public int _enemytier1;
		public int _enemytier2;
		public int _enemytier3;
		public int _boss;
		public float _buffhpby100;
		public float _buffaddby100;
		public float _bossbuffaddby100;
		public float _defmax;
		public int _rewarditemtier;

		public ArenaWavesRow (
			string __idreverse,
			string __enemytier1,
			string __enemytier2,
			string __enemytier3,
			string __boss,
			string __buffhpby100,
			string __buffaddby100,
			string __bossbuffaddby100,
			string __defmax,
			string __rewarditemtier
		)
		{
			// Trim throws on a null argument, so the id cell must be at least an empty string.
			_idreverse = __idreverse.Trim();
			{
				int result;
				// int.TryParse uses the current culture with integer style, so "4" gives 4, while
				// "2.5" or an empty cell fails and leaves the field at 0.
				if(int.TryParse(__enemytier1, out result)) { _enemytier1 = result; }
			}
			{
				int result;
				if(int.TryParse(__enemytier2, out result)) { _enemytier2 = result; }
			}
			{
				int result;
				if(int.TryParse(__enemytier3, out result)) { _enemytier3 = result; }
			}
			{
				int result;
				if(int.TryParse(__boss, out result)) { _boss = result; }
			}
			{
				// float.TryParse uses the invariant culture, so cells like "2.5" parse with '.'
				// as the decimal separator on any machine; otherwise the field stays 0.
				float result;
				if(float.TryParse(__buffhpby100, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _buffhpby100 = result; }
			}
			{
				float result;
				if(float.TryParse(__buffaddby100, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _buffaddby100 = result; }
			}
			{
				float result;
				if(float.TryParse(__bossbuffaddby100, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _bossbuffaddby100 = result; }
			}
			{
				float result;
				if(float.TryParse(__defmax, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result)) { _defmax = result; }
			}
			{
				int result;
				if(int.TryParse(__rewarditemtier, out result)) { _rewarditemtier = result; }
			}
		}

		/// <summary>
		/// This is a fixed column count; valid indexes for the readers below run from 0 to 9.
		/// </summary>
		public int Length { get {return 10; } }

		public string this[int i] {
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index) {
		string result_data = string.Empty;
		// An index outside 0 to 9 matches no case and returns the empty string. Floats are
		// formatted with the current culture, so 2.5 may come out as "2,5" even though the
		// constructor parsed it with the invariant culture.
		switch (index) {
			case 0:
				result_data = _idreverse.ToString();
				break;
			case 1:
				result_data = _enemytier1.ToString();
				break;
			case 2:
				result_data = _enemytier2.ToString();
				break;
			case 3:
				result_data = _enemytier3.ToString();
				break;
			case 4:
				result_data = _boss.ToString();
				break;
			case 5:
				result_data = _buffhpby100.ToString();
				break;
			case 6:
				result_data = _buffaddby100.ToString();
				break;
			case 7:
				result_data = _bossbuffaddby100.ToString();
				break;
			case 8:
				result_data = _defmax.ToString();
				break;
			case 9:
				result_data = _rewarditemtier.ToString();
				break;
		}
			return result_data;
		}


		/// <summary>
		/// The map is shared by every row and built on the first GetStringData call. It maps
		/// lowercase column names to the same 0 to 9 positions that GetStringDataByIndex uses.
		/// </summary>
		private static Dictionary<string, int> stringComparerDict;
		public string GetStringData(string colID) {
		string result_data = string.Empty;
		if (stringComparerDict == null) {
			stringComparerDict = new Dictionary<string, int>(10);
			stringComparerDict.Add("idreverse", 0);
			stringComparerDict.Add("enemytier1", 1);
			stringComparerDict.Add("enemytier2", 2);
			stringComparerDict.Add("enemytier3", 3);
			stringComparerDict.Add("boss", 4);
			stringComparerDict.Add("buffhpby100", 5);
			stringComparerDict.Add("buffaddby100", 6);
			stringComparerDict.Add("bossbuffaddby100", 7);
			stringComparerDict.Add("defmax", 8);
			stringComparerDict.Add("rewarditemtier", 9);
		}
		int result;

		// Lowercasing the key makes the match case-insensitive, so "EnemyTier1" finds 1. A name
		// not in the map returns empty text, and a null colID throws on ToLower.
		if (stringComparerDict.TryGetValue(colID.ToLower(), out result)) {
			switch (result) {
			case 0:
				result_data = _idreverse.ToString();
				break;
			case 1:
				result_data = _enemytier1.ToString();
				break;
			case 2:
				result_data = _enemytier2.ToString();
				break;
			case 3:
				result_data = _enemytier3.ToString();
				break;
			case 4:
				result_data = _boss.ToString();
				break;
			case 5:
				result_data = _buffhpby100.ToString();
				break;
			case 6:
				result_data = _buffaddby100.ToString();
				break;
			case 7:
				result_data = _bossbuffaddby100.ToString();
				break;
			case 8:
				result_data = _defmax.ToString();
				break;
			case 9:
				result_data = _rewarditemtier.ToString();
				break;
			}
		}
			return result_data;
		}

		/// <summary>
		/// Writes every column as a "{name : value} " pair in position order, each followed by a
		/// space, so the result ends with a trailing space.
		/// </summary>
		public override string ToString() {
			string s = string.Empty;
			s += "{idreverse : " + _idreverse.ToString() + "} ";
			s += "{enemytier1 : " + _enemytier1.ToString() + "} ";
			s += "{enemytier2 : " + _enemytier2.ToString() + "} ";
			s += "{enemytier3 : " + _enemytier3.ToString() + "} ";
			s += "{boss : " + _boss.ToString() + "} ";
			s += "{buffhpby100 : " + _buffhpby100.ToString() + "} ";
			s += "{buffaddby100 : " + _buffaddby100.ToString() + "} ";
			s += "{bossbuffaddby100 : " + _bossbuffaddby100.ToString() + "} ";
			s += "{defmax : " + _defmax.ToString() + "} ";
			s += "{rewarditemtier : " + _rewarditemtier.ToString() + "} ";
			return s;
		}
	}
}
