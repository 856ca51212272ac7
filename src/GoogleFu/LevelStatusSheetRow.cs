/*
 * Represents one record of the level table: five integers parsed from strings, readable as strings
 * either by position or by column name. The constructor fills the fields. GetStringDataByIndex
 * backs the indexer, and Length reports its five positions, 0 to 4.
 */
namespace GoogleFu {
	using System;
	using UnityEngine;
	[Serializable]
	public class LevelStatusSheetRow : IGoogleFuRow {
		public int _level;
		public int _meleehp;
		public int _rangehp;
		public int _meleeatk;
		public int _rangeatk;

		#region Properties
		public int Length {
			get {
				return 5;
			}
		}
		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}
		}
		#endregion

		/// <summary>
		/// Each argument goes through int.TryParse with default integer rules. A value that fails,
		/// whether null, empty, non-numeric, beyond int range or grouped like "1,000", leaves its
		/// field at 0 instead of throwing.
		/// </summary>
		public LevelStatusSheetRow( string __level, string __meleehp, string __rangehp, string __meleeatk, string __rangeatk )
		{
			int __levelParsed;
			if( int.TryParse(__level, out  __levelParsed) )
			{
				_level = __levelParsed;
			}
			int __meleehpParsed;
			if( int.TryParse(__meleehp, out  __meleehpParsed) )
			{
				_meleehp = __meleehpParsed;
			}
			int __rangehpParsed;
			if( int.TryParse(__rangehp, out  __rangehpParsed) )
			{
				_rangehp = __rangehpParsed;
			}
			int __meleeatkParsed;
			if( int.TryParse(__meleeatk, out  __meleeatkParsed) )
			{
				_meleeatk = __meleeatkParsed;
			}
			int __rangeatkParsed;
			if( int.TryParse(__rangeatk, out  __rangeatkParsed) )
			{
				_rangeatk = __rangeatkParsed;
			}
		}

		#region Functions
		/// <summary>
		/// Positions follow the constructor's parameter order: 0 level, 1 meleehp, 2 rangehp, 3
		/// meleeatk, 4 rangeatk. Any other index returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index) {
			string result = string.Empty;
			switch( index )
			{
				case 0 :
					result = _level.ToString();
					break;
				case 1 :
					result = _meleehp.ToString();
					break;
				case 2 :
					result = _rangehp.ToString();
					break;
				case 3 :
					result = _meleeatk.ToString();
					break;
				case 4 :
					result = _rangeatk.ToString();
					break;
			}
			return result;
		}
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			// The column name is lowercased before matching, so "MeleeHP" finds meleehp. An
			// unknown name returns an empty string.
			switch( colID.ToLower() )
			{
				case "level":
					result = _level.ToString();
					break;
				case "meleehp":
					result = _meleehp.ToString();
					break;
				case "rangehp":
					result = _rangehp.ToString();
					break;
				case "meleeatk":
					result = _meleeatk.ToString();
					break;
				case "rangeatk":
					result = _rangeatk.ToString();
					break;
			}
			return result;
		}
		/// <summary>
		/// For the level 1 row this yields "{level : 1} {meleehp : 10} {rangehp : 5} {meleeatk : 1}
		/// {rangeatk : 2} ", with a trailing space.
		/// </summary>
		public override string ToString() {
			string result = string.Empty;
			result += "{level : " + _level.ToString() + "} ";
			result += "{meleehp : " + _meleehp.ToString() + "} ";
			result += "{rangehp : " + _rangehp.ToString() + "} ";
			result += "{meleeatk : " + _meleeatk.ToString() + "} ";
			result += "{rangeatk : " + _rangeatk.ToString() + "} ";
			return result;
		}
		#endregion
	}
}
