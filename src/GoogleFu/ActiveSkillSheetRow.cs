/*
 * Holds one row of a skill table: sixteen text columns (a name and a description in each of eight
 * languages) and nine numeric columns. The constructor takes every column as a string, trims the
 * text columns and parses the numeric ones, leaving a number at 0 when its cell does not parse.
 * Values are read back as strings in three ways: by position through the indexer or
 * GetStringDataByIndex, by column name through GetStringData, or all together through ToString.
 * Length reports the position count, so it must stay equal to the number of cases in
 * GetStringDataByIndex.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace GoogleFu {
	/// <summary>
	/// Unity's serializer stores the public fields of a class marked Serializable, so these fields
	/// are persisted as well as read through the accessors below.
	/// </summary>
	[Serializable]
	public class ActiveSkillSheetRow : 	IGoogleFuRow 	{
		public string _nameenglish;
		public string _namekorean;
		public string _namejapanese;
		public string _namechinesesimplified;
		public string _namechinesetraditional;
		public string _namerussian;
		public string _namefrench;
		public string _namegerman;
		public string _descriptionkorean;
		public string _descriptionenglish;
		public string _descriptionjapanese;
		public string _descriptionchinesesimplified;
		public string _descriptionchinesetraditional;
		public string _descriptionrussian;
		public string _descriptionfrench;
		public string _descriptiongerman;
		/// <summary>
		/// Each numeric field is left at its default of 0 when its cell fails to parse, so a failed
		/// parse cannot be told apart from a real 0.
		/// </summary>
		public float _cooldowntime;
		public float _atkspeedx;
		public float _atkx;
		public float _defx;
		public int _aoedistance;
		public int _periodofeffect;
		public float _healx;
		public float _lifedrainpercent;
		public float _levelupadv;
		/// <summary>
		/// The parameter order sets the positions GetStringDataByIndex uses: 0 to 15 are the text
		/// columns and 16 to 24 are the numbers. Descriptions start with Korean at 8, while names
		/// start with English at 0.
		/// </summary>
		public ActiveSkillSheetRow( string __nameenglish, string __namekorean, string __namejapanese, string __namechinesesimplified, string __namechinesetraditional, string __namerussian, string __namefrench, string __namegerman, string __descriptionkorean, string __descriptionenglish, string __descriptionjapanese, string __descriptionchinesesimplified, string __descriptionchinesetraditional, string __descriptionrussian, string __descriptionfrench, string __descriptiongerman, string __cooldowntime, string __atkspeedx, string __atkx, string __defx, string __aoedistance, string __periodofeffect, string __healx, string __lifedrainpercent, string __levelupadv ) {
			// Trim is called on every text argument, so each one must be non-null or the
			// constructor throws a NullReferenceException.
			_nameenglish = __nameenglish.Trim();
			_namekorean = __namekorean.Trim();
			_namejapanese = __namejapanese.Trim();
			_namechinesesimplified = __namechinesesimplified.Trim();
			_namechinesetraditional = __namechinesetraditional.Trim();
			_namerussian = __namerussian.Trim();
			_namefrench = __namefrench.Trim();
			_namegerman = __namegerman.Trim();
			_descriptionkorean = __descriptionkorean.Trim();
			_descriptionenglish = __descriptionenglish.Trim();
			_descriptionjapanese = __descriptionjapanese.Trim();
			_descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
			_descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
			_descriptionrussian = __descriptionrussian.Trim();
			_descriptionfrench = __descriptionfrench.Trim();
			_descriptiongerman = __descriptiongerman.Trim();
			{
				// Each parse sits in its own braces so result can be declared again, with a
				// different type where needed.
				float result;
				// TryParse uses the invariant culture, so the sheet's '.' is the decimal separator
				// on any machine. If parsing fails, including on empty text, the field keeps its
				// default of 0. For example, "2.5" gives 2.5f, while "" gives 0.
				if ( Single.TryParse( __cooldowntime, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_cooldowntime = result;
				}
			}
			{
				float result;
				// This and the other float columns follow the same rule as the block above:
				// invariant culture, thousands separators allowed, and 0 on failure.
				if ( Single.TryParse( __atkspeedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_atkspeedx = result;
				}
			}
			{
				float result;
				if ( Single.TryParse( __atkx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_atkx = result;
				}
			}
			{
				float result;
				if ( Single.TryParse( __defx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_defx = result;
				}
			}
			{
				int result;
				// Int32.TryParse is called without a style or culture, so it uses
				// NumberStyles.Integer and the current culture. Unlike the float columns, a cell
				// such as "12.5" or "1,000" fails and leaves 0, while "12" gives 12.
				if ( Int32.TryParse( __aoedistance, out result ) ) {
					_aoedistance = result;
				}
			}
			{
				int result;
				if ( Int32.TryParse( __periodofeffect, out result ) ) {
					_periodofeffect = result;
				}
			}
			{
				float result;
				if ( Single.TryParse( __healx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_healx = result;
				}
			}
			{
				float result;
				if ( Single.TryParse( __lifedrainpercent, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_lifedrainpercent = result;
				}
			}
			{
				float result;
				if ( Single.TryParse( __levelupadv, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
					_levelupadv = result;
				}
			}
		}
		
		/// <summary>
		/// The constant 25 matches indexes 0 to 24 in GetStringDataByIndex. A column added in one
		/// place must be added in both.
		/// </summary>
		public int Length {
			get { return 25; }
		}
		
		/// <summary>
		/// The indexer forwards to GetStringDataByIndex, so an index outside 0 to 24 yields an
		/// empty string rather than an exception.
		/// </summary>
		public string this[ int i ] {
			get { return GetStringDataByIndex( i ); }
		}
		
		public string GetStringDataByIndex(int index) {
			// No default case exists, so an unmatched index returns this empty string.
			string result = string.Empty;
			switch (index) {
				case 0:
					result = _nameenglish.ToString();
					break;
				case 1:
					result = _namekorean.ToString();
					break;
				case 2:
					result = _namejapanese.ToString();
					break;
				case 3:
					result = _namechinesesimplified.ToString();
					break;
				case 4:
					result = _namechinesetraditional.ToString();
					break;
				case 5:
					result = _namerussian.ToString();
					break;
				case 6:
					result = _namefrench.ToString();
					break;
				case 7:
					result = _namegerman.ToString();
					break;
				case 8:
					result = _descriptionkorean.ToString();
					break;
				case 9:
					result = _descriptionenglish.ToString();
					break;
				case 10:
					result = _descriptionjapanese.ToString();
					break;
				case 11:
					result = _descriptionchinesesimplified.ToString();
					break;
				case 12:
					result = _descriptionchinesetraditional.ToString();
					break;
				case 13:
					result = _descriptionrussian.ToString();
					break;
				case 14:
					result = _descriptionfrench.ToString();
					break;
				case 15:
					result = _descriptiongerman.ToString();
					break;
				case 16:
					// float.ToString() with no argument formats with the current culture, while
					// the constructor parsed with the invariant culture. Under a culture that uses
					// a comma as the decimal separator, 2.5 comes back as "2,5".
					result = _cooldowntime.ToString();
					break;
				case 17:
					result = _atkspeedx.ToString();
					break;
				case 18:
					result = _atkx.ToString();
					break;
				case 19:
					result = _defx.ToString();
					break;
				case 20:
					// Integer fields have no fraction, so only the sign format depends on the
					// culture here.
					result = _aoedistance.ToString();
					break;
				case 21:
					result = _periodofeffect.ToString();
					break;
				case 22:
					result = _healx.ToString();
					break;
				case 23:
					result = _lifedrainpercent.ToString();
					break;
				case 24:
					result = _levelupadv.ToString();
					break;
			}
			// Every matched case overwrites result. An out-of-range index falls through to the
			// initial empty string.
			return result;
		}
		
		public string GetStringData(string colID) {
			string result = string.Empty;
			// ToLower makes the match case-insensitive, so "CooldownTime" selects the cooldowntime
			// case. A name with no matching case returns an empty string, and a null colID throws
			// before the switch.
			switch (colID.ToLower()) {
				case "nameenglish":
				{
					// The column names are the field names without the leading underscore,
					// lowercased.
					result = _nameenglish.ToString();
					break;
				}
				case "namekorean":
				{
					result = _namekorean.ToString();
					break;
				}
				case "namejapanese":
				{
					result = _namejapanese.ToString();
					break;
				}
				case "namechinesesimplified":
				{
					result = _namechinesesimplified.ToString();
					break;
				}
				case "namechinesetraditional":
				{
					result = _namechinesetraditional.ToString();
					break;
				}
				case "namerussian":
				{
					result = _namerussian.ToString();
					break;
				}
				case "namefrench":
				{
					result = _namefrench.ToString();
					break;
				}
				case "namegerman":
				{
					result = _namegerman.ToString();
					break;
				}
				case "descriptionkorean":
				{
					result = _descriptionkorean.ToString();
					break;
				}
				case "descriptionenglish":
				{
					result = _descriptionenglish.ToString();
					break;
				}
				case "descriptionjapanese":
				{
					result = _descriptionjapanese.ToString();
					break;
				}
				case "descriptionchinesesimplified":
				{
					result = _descriptionchinesesimplified.ToString();
					break;
				}
				case "descriptionchinesetraditional":
				{
					result = _descriptionchinesetraditional.ToString();
					break;
				}
				case "descriptionrussian":
				{
					result = _descriptionrussian.ToString();
					break;
				}
				case "descriptionfrench":
				{
					result = _descriptionfrench.ToString();
					break;
				}
				case "descriptiongerman":
				{
					result = _descriptiongerman.ToString();
					break;
				}
				case "cooldowntime":
				{
					// Numeric columns use the same current-culture formatting as in
					// GetStringDataByIndex.
					result = _cooldowntime.ToString();
					break;
				}
				case "atkspeedx":
				{
					result = _atkspeedx.ToString();
					break;
				}
				case "atkx":
				{
					result = _atkx.ToString();
					break;
				}
				case "defx":
				{
					result = _defx.ToString();
					break;
				}
				case "aoedistance":
				{
					result = _aoedistance.ToString();
					break;
				}
				case "periodofeffect":
				{
					result = _periodofeffect.ToString();
					break;
				}
				case "healx":
				{
					result = _healx.ToString();
					break;
				}
				case "lifedrainpercent":
				{
					result = _lifedrainpercent.ToString();
					break;
				}
				case "levelupadv":
				{
					result = _levelupadv.ToString();
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The result joins all 25 columns in constructor order as "{column : value} " pairs, each
		/// followed by a space, so the string ends with a trailing space.
		/// </summary>
		public override string ToString() {		
			string result = string.Empty;
			// Each line builds a new string by concatenation. For example, an English name of
			// "Fire" adds "{nameenglish : Fire} ".
			result = result + "{nameenglish : " + _nameenglish.ToString() + "} ";
			result = result + "{namekorean : " + _namekorean.ToString() + "} ";
			result = result + "{namejapanese : " + _namejapanese.ToString() + "} ";
			result = result + "{namechinesesimplified : " + _namechinesesimplified.ToString() + "} ";
			result = result + "{namechinesetraditional : " + _namechinesetraditional.ToString() + "} ";
			result = result + "{namerussian : " + _namerussian.ToString() + "} ";
			result = result + "{namefrench : " + _namefrench.ToString() + "} ";
			result = result + "{namegerman : " + _namegerman.ToString() + "} ";
			result = result + "{descriptionkorean : " + _descriptionkorean.ToString() + "} ";
			result = result + "{descriptionenglish : " + _descriptionenglish.ToString() + "} ";
			result = result + "{descriptionjapanese : " + _descriptionjapanese.ToString() + "} ";
			result = result + "{descriptionchinesesimplified : " + _descriptionchinesesimplified.ToString() + "} ";
			result = result + "{descriptionchinesetraditional : " + _descriptionchinesetraditional.ToString() + "} ";
			result = result + "{descriptionrussian : " + _descriptionrussian.ToString() + "} ";
			result = result + "{descriptionfrench : " + _descriptionfrench.ToString() + "} ";
			result = result + "{descriptiongerman : " + _descriptiongerman.ToString() + "} ";
			// Numbers are formatted with the current culture here, as in the other accessors.
			result = result + "{cooldowntime : " + _cooldowntime.ToString() + "} ";
			result = result + "{atkspeedx : " + _atkspeedx.ToString() + "} ";
			result = result + "{atkx : " + _atkx.ToString() + "} ";
			result = result + "{defx : " + _defx.ToString() + "} ";
			result = result + "{aoedistance : " + _aoedistance.ToString() + "} ";
			result = result + "{periodofeffect : " + _periodofeffect.ToString() + "} ";
			result = result + "{healx : " + _healx.ToString() + "} ";
			result = result + "{lifedrainpercent : " + _lifedrainpercent.ToString() + "} ";
			result = result + "{levelupadv : " + _levelupadv.ToString() + "} ";
			return result;
		}
	}
}
