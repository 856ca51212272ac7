/*
 * Represents one row of eight localized description texts, one per language column, stored
 * trimmed. Nothing is parsed, and the strings are kept as given apart from trimming. Access has
 * the same shape as the level row: an indexer over Length positions through GetStringDataByIndex,
 * a lookup by column name, and a ToString that lists every column.
 */
namespace GoogleFu {
	using System;
	using UnityEngine;
	[Serializable]
	public class MenuTextSheetRow : IGoogleFuRow {
		/// <summary>
		/// Declared in column order, from Korean at position 0 to German at position 7, and both
		/// lookups use that order.
		/// </summary>
		public string _descriptionkorean;
		public string _descriptionenglish;
		public string _descriptionjapanese;
		public string _descriptionchinesesimplified;
		public string _descriptionchinesetraditional;
		public string _descriptionrussian;
		public string _descriptionfrench;
		public string _descriptiongerman;

		#region Properties
		public int Length {
			get {
				return 8;
			}
		}
		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}
		}
		#endregion

		/// <summary>
		/// Trim is called on every argument, so all eight must be non-null. Leading and trailing
		/// whitespace is removed, so "  Start " is stored as "Start".
		/// </summary>
		public MenuTextSheetRow( string __descriptionkorean, string __descriptionenglish, string __descriptionjapanese, string __descriptionchinesesimplified, string __descriptionchinesetraditional, string __descriptionrussian, string __descriptionfrench, string __descriptiongerman )
		{
			_descriptionkorean = __descriptionkorean.Trim();
			_descriptionenglish = __descriptionenglish.Trim();
			_descriptionjapanese = __descriptionjapanese.Trim();
			_descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
			_descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
			_descriptionrussian = __descriptionrussian.Trim();
			_descriptionfrench = __descriptionfrench.Trim();
			_descriptiongerman = __descriptiongerman.Trim();
		}

		#region Functions
		/// <summary>
		/// Positions 0–7 map to the fields in declaration order, and any other index gives an empty
		/// string. Calling ToString on a string returns that same string, so each field must still
		/// be non-null when it is read.
		/// </summary>
		public string GetStringDataByIndex(int index) {
			string result = string.Empty;
			switch( index )
			{
				case 0 :
					result = _descriptionkorean.ToString();
					break;
				case 1 :
					result = _descriptionenglish.ToString();
					break;
				case 2 :
					result = _descriptionjapanese.ToString();
					break;
				case 3 :
					result = _descriptionchinesesimplified.ToString();
					break;
				case 4 :
					result = _descriptionchinesetraditional.ToString();
					break;
				case 5 :
					result = _descriptionrussian.ToString();
					break;
				case 6 :
					result = _descriptionfrench.ToString();
					break;
				case 7 :
					result = _descriptiongerman.ToString();
					break;
			}
			return result;
		}
		public string GetStringData(string colID)
		{
			string result = string.Empty;
			// Matching is done on the lowercased name, so "DescriptionEnglish" finds the English
			// text. Names outside the eight columns return an empty string.
			switch( colID.ToLower() )
			{
				case "descriptionkorean":
					result = _descriptionkorean.ToString();
					break;
				case "descriptionenglish":
					result = _descriptionenglish.ToString();
					break;
				case "descriptionjapanese":
					result = _descriptionjapanese.ToString();
					break;
				case "descriptionchinesesimplified":
					result = _descriptionchinesesimplified.ToString();
					break;
				case "descriptionchinesetraditional":
					result = _descriptionchinesetraditional.ToString();
					break;
				case "descriptionrussian":
					result = _descriptionrussian.ToString();
					break;
				case "descriptionfrench":
					result = _descriptionfrench.ToString();
					break;
				case "descriptiongerman":
					result = _descriptiongerman.ToString();
					break;
			}
			return result;
		}
		/// <summary>
		/// Concatenates all eight columns in declaration order, each as "{name : value} " followed
		/// by a space. A text that itself contains braces will therefore blur the boundaries
		/// between entries.
		/// </summary>
		public override string ToString() {
			string result = string.Empty;
			result += "{descriptionkorean : " + _descriptionkorean.ToString() + "} ";
			result += "{descriptionenglish : " + _descriptionenglish.ToString() + "} ";
			result += "{descriptionjapanese : " + _descriptionjapanese.ToString() + "} ";
			result += "{descriptionchinesesimplified : " + _descriptionchinesesimplified.ToString() + "} ";
			result += "{descriptionchinesetraditional : " + _descriptionchinesetraditional.ToString() + "} ";
			result += "{descriptionrussian : " + _descriptionrussian.ToString() + "} ";
			result += "{descriptionfrench : " + _descriptionfrench.ToString() + "} ";
			result += "{descriptiongerman : " + _descriptiongerman.ToString() + "} ";
			return result;
		}
		#endregion
	}
}
