/*
 * Holds one row of a passive-skill table read from a sheet: localized names and descriptions kept
 * as text, plus numeric modifiers kept as float or int. The constructor receives every cell as a
 * string, trims the text cells and parses the numeric cells into typed fields. Callers read cells
 * back as strings either by position, through the indexer or GetStringDataByIndex, or by column
 * name, through GetStringData. GetStringData turns a name into the same position using a static
 * dictionary that all rows share. The public SerializeField fields let Unity store each row with
 * its owner, and ToString joins every column into one debug string.
 */
using System;
using System.Collections.Generic; //dictionary 
using System.Globalization;

namespace GoogleFu
{

    /// <summary>
    /// One row of the passive-skill table. The column order is fixed: text columns 0–16 come first,
    /// then numeric columns 17–30. The constructor parameters, GetStringDataByIndex, the column map
    /// and Length must all follow that order. Add or move a column in all four places together.
    /// </summary>
    [System.Serializable]
	public class PassiveSkillSheetRow : IGoogleFuRow	{ 
	
	/// <summary>
	/// PassiveSkillSheetRow Constructor
	/// </summary>
	/// <param name="__nameenglish">column data</param>
	/// <param name="__namekorean">column data</param>
	/// <param name="__namejapanese">column data</param>
	/// <param name="__namechinesesimplified">column data</param>
	/// <param name="__namechinesetraditional">column data</param>
	/// <param name="__namerussian">column data</param>
	/// <param name="__namefrench">column data</param>
	/// <param name="__namegerman">column data</param>
	/// <param name="__descriptionkorean">column data</param>
	/// <param name="__descriptionenglish">column data</param>
	/// <param name="__descriptionjapanese">column data</param>
	/// <param name="__descriptionchinesesimplified">column data</param>
	/// <param name="__descriptionchinesetraditional">column data</param>
	/// <param name="__descriptionrussian">column data</param>
	/// <param name="__descriptionfrench">column data</param>
	/// <param name="__descriptiongerman">column data</param>
	/// <param name="__value">column data</param>
	/// <param name="__cooltimereduce">column data</param>
	/// <param name="__hpx">column data</param>
	/// <param name="__atkx">column data</param>
	/// <param name="__defx">column data</param>
	/// <param name="__hpregen">column data</param>
	/// <param name="__critchanceadd">column data</param>
	/// <param name="__skillcritchanceadd">column data</param>
	/// <param name="__skilleffectx">column data</param>
	/// <param name="__dodgepercentadd">column data</param>
	/// <param name="__lifedrainpercentadd">column data</param>
	/// <param name="__attackspeedx">column data</param>
	/// <param name="__speedx">column data</param>
	/// <param name="__expgainx">column data</param>
	/// <param name="__levelupadv">column data</param>
	public PassiveSkillSheetRow (System.String __nameenglish,System.String __namekorean,System.String __namejapanese,System.String __namechinesesimplified,System.String __namechinesetraditional,System.String __namerussian,System.String __namefrench,System.String __namegerman,System.String __descriptionkorean,System.String __descriptionenglish,System.String __descriptionjapanese,System.String __descriptionchinesesimplified,System.String __descriptionchinesetraditional,System.String __descriptionrussian,System.String __descriptionfrench,System.String __descriptiongerman,System.String __value,System.String __cooltimereduce,System.String __hpx,System.String __atkx,System.String __defx,System.String __hpregen,System.String __critchanceadd,System.String __skillcritchanceadd,System.String __skilleffectx,System.String __dodgepercentadd,System.String __lifedrainpercentadd,System.String __attackspeedx,System.String __speedx,System.String __expgainx,System.String __levelupadv)
		{
		// The eight names, eight descriptions and _value are stored trimmed, so spaces around a
		// sheet cell are dropped. Trim is called on each argument, so every text argument must be
		// non-null.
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
		// _value is kept as text rather than parsed, so the cell content survives as written apart
		// from the trimming.
		_value = __value.Trim(); 
		// TryParse never throws here. On empty or unparsable input it writes 0 to the field. That
		// makes a blank cell and a bad cell look the same: both read back as 0. Parsing uses the
		// invariant culture's number format, so a '.' in the sheet is the decimal separator on
		// any machine.
		float.TryParse(__cooltimereduce, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _cooltimereduce); 
		// The numeric arguments are not trimmed first because NumberStyles.Float already allows
		// leading and trailing white space. AllowThousands lets a cell such as "1,250.5" parse to
		// 1250.5 under the invariant culture.
		float.TryParse(__hpx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _hpx); 
		float.TryParse(__atkx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _atkx); 
		float.TryParse(__defx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _defx); 
		// hpregen is the one integer column and uses the plain int.TryParse overload. That
		// overload applies integer style in the current culture, with no decimal point or
		// thousands separator allowed. So " 12 " becomes 12, but "3.5" or "1,000" read back as 0.
		int.TryParse(__hpregen, out _hpregen); 
		float.TryParse(__critchanceadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _critchanceadd); 
		float.TryParse(__skillcritchanceadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _skillcritchanceadd); 
		float.TryParse(__skilleffectx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _skilleffectx); 
		float.TryParse(__dodgepercentadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _dodgepercentadd); 
		float.TryParse(__lifedrainpercentadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _lifedrainpercentadd); 
		float.TryParse(__attackspeedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _attackspeedx); 
		float.TryParse(__speedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _speedx); 
		float.TryParse(__expgainx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _expgainx); 
		float.TryParse(__levelupadv, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _levelupadv); 
		}
		
		/// <summary>
		/// Fields from here through _value hold text columns 0–16. They are public and carry
		/// SerializeField, so Unity serializes them with the row and other code can also write them
		/// directly.
		/// </summary>
		[UnityEngine.SerializeField]
		public System.String _nameenglish;
		
		[UnityEngine.SerializeField]
		public System.String _namekorean;
		
		[UnityEngine.SerializeField]
		public System.String _namejapanese;
		
		[UnityEngine.SerializeField]
		public System.String _namechinesesimplified;
		
		[UnityEngine.SerializeField]
		public System.String _namechinesetraditional;
		
		[UnityEngine.SerializeField]
		public System.String _namerussian;
		
		[UnityEngine.SerializeField]
		public System.String _namefrench;
		
		[UnityEngine.SerializeField]
		public System.String _namegerman;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionkorean;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionenglish;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionjapanese;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionchinesesimplified;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionchinesetraditional;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionrussian;
		
		[UnityEngine.SerializeField]
		public System.String _descriptionfrench;
		
		[UnityEngine.SerializeField]
		public System.String _descriptiongerman;
		
		[UnityEngine.SerializeField]
		public System.String _value;
		
		/// <summary>
		/// Fields from here through _levelupadv hold numeric columns 17–30. Code that reads them
		/// cannot tell a missing cell from a real zero, because a failed parse leaves 0.
		/// </summary>
		[UnityEngine.SerializeField]
		public System.Single _cooltimereduce;
		
		[UnityEngine.SerializeField]
		public System.Single _hpx;
		
		[UnityEngine.SerializeField]
		public System.Single _atkx;
		
		[UnityEngine.SerializeField]
		public System.Single _defx;
		
		/// <summary>
		/// _hpregen is the only Int32 column. Changing its type means changing its parse call in
		/// the constructor as well.
		/// </summary>
		[UnityEngine.SerializeField]
		public System.Int32 _hpregen;
		
		[UnityEngine.SerializeField]
		public System.Single _critchanceadd;
		
		[UnityEngine.SerializeField]
		public System.Single _skillcritchanceadd;
		
		[UnityEngine.SerializeField]
		public System.Single _skilleffectx;
		
		[UnityEngine.SerializeField]
		public System.Single _dodgepercentadd;
		
		[UnityEngine.SerializeField]
		public System.Single _lifedrainpercentadd;
		
		[UnityEngine.SerializeField]
		public System.Single _attackspeedx;
		
		[UnityEngine.SerializeField]
		public System.Single _speedx;
		
		[UnityEngine.SerializeField]
		public System.Single _expgainx;
		
		[UnityEngine.SerializeField]
		public System.Single _levelupadv;

		
		/// <summary>
		/// The count is fixed at 31 and does not vary per row. It matches indexes 0–30 in
		/// GetStringDataByIndex, so a loop from 0 to Length-1 visits every column exactly once.
		/// </summary>
		public int Length{
		get{
			return 31;
			}
		}
		
		/// <summary>
		/// This read-only indexer forwards to GetStringDataByIndex, so row[18] returns the hpx
		/// column as text.
		/// </summary>
		public string this[int i]{
		
		get{ 
			return GetStringDataByIndex(i);
			}
		
		}
		
		/// <summary>
		/// Returns the cell at a position by switching on the index. Any index outside 0–30,
		/// including a negative one, falls to the default case and yields an empty string instead
		/// of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			System.String deVal = string.Empty; 
			switch(index)
			{
			
			case 0:/* nameenglish */			
				// The string columns are returned as stored, already trimmed by the constructor.
				deVal = _nameenglish.ToString();
				break;
			
			case 1:/* namekorean */			
				deVal = _namekorean.ToString();
				break;
			
			case 2:/* namejapanese */			
				deVal = _namejapanese.ToString();
				break;
			
			case 3:/* namechinesesimplified */			
				deVal = _namechinesesimplified.ToString();
				break;
			
			case 4:/* namechinesetraditional */			
				deVal = _namechinesetraditional.ToString();
				break;
			
			case 5:/* namerussian */			
				deVal = _namerussian.ToString();
				break;
			
			case 6:/* namefrench */			
				deVal = _namefrench.ToString();
				break;
			
			case 7:/* namegerman */			
				deVal = _namegerman.ToString();
				break;
			
			case 8:/* descriptionkorean */			
				deVal = _descriptionkorean.ToString();
				break;
			
			case 9:/* descriptionenglish */			
				deVal = _descriptionenglish.ToString();
				break;
			
			case 10:/* descriptionjapanese */			
				deVal = _descriptionjapanese.ToString();
				break;
			
			case 11:/* descriptionchinesesimplified */			
				deVal = _descriptionchinesesimplified.ToString();
				break;
			
			case 12:/* descriptionchinesetraditional */			
				deVal = _descriptionchinesetraditional.ToString();
				break;
			
			case 13:/* descriptionrussian */			
				deVal = _descriptionrussian.ToString();
				break;
			
			case 14:/* descriptionfrench */			
				deVal = _descriptionfrench.ToString();
				break;
			
			case 15:/* descriptiongerman */			
				deVal = _descriptiongerman.ToString();
				break;
			
			case 16:/* value */			
				deVal = _value.ToString();
				break;
			
			case 17:/* cooltimereduce */			
				// The float columns are formatted with ToString() and no format provider, so the
				// current culture picks the decimal separator. A value parsed from "1.5" prints as
				// "1,5" on a machine whose culture uses a comma, unlike the invariant parse in the
				// constructor.
				deVal = _cooltimereduce.ToString();
				break;
			
			case 18:/* hpx */			
				deVal = _hpx.ToString();
				break;
			
			case 19:/* atkx */			
				deVal = _atkx.ToString();
				break;
			
			case 20:/* defx */			
				deVal = _defx.ToString();
				break;
			
			case 21:/* hpregen */			
				// _hpregen prints as a whole number with no decimal part; for example, 12 gives
				// "12".
				deVal = _hpregen.ToString();
				break;
			
			case 22:/* critchanceadd */			
				deVal = _critchanceadd.ToString();
				break;
			
			case 23:/* skillcritchanceadd */			
				deVal = _skillcritchanceadd.ToString();
				break;
			
			case 24:/* skilleffectx */			
				deVal = _skilleffectx.ToString();
				break;
			
			case 25:/* dodgepercentadd */			
				deVal = _dodgepercentadd.ToString();
				break;
			
			case 26:/* lifedrainpercentadd */			
				deVal = _lifedrainpercentadd.ToString();
				break;
			
			case 27:/* attackspeedx */			
				deVal = _attackspeedx.ToString();
				break;
			
			case 28:/* speedx */			
				deVal = _speedx.ToString();
				break;
			
			case 29:/* expgainx */			
				deVal = _expgainx.ToString();
				break;
			
			case 30:/* levelupadv */			
				deVal = _levelupadv.ToString();
				break;
			 // An out-of-range index and an empty text cell both produce an empty string here.
			 default: 
				deVal = string.Empty;  
				break;	
			}
			
			return deVal;
		}
		
		
		/// <summary>
		/// Maps lower-case column names to the positions used by GetStringDataByIndex. It is
		/// static, so a single map is built and shared by every row. It must list the same 31 names
		/// at the same positions as the switch cases.
		/// </summary>
		static Dictionary<string,int> columnIndexByName; 
		
		/// <summary>
		/// Looks up a cell by column name and matches the name regardless of case, so "HpX" and
		/// "hpx" both return the hpx cell. A name that is not in the map returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
				// The method starts with an empty result, so every early return yields "" rather
				// than null.
				System.String deVal = string.Empty;
					
				// The map is built on the first GetStringData call on any row and reused after
				// that. Its capacity of 31 matches the number of entries.
				if(columnIndexByName == null)
					columnIndexByName = new Dictionary<string,int>(31){
						{"nameenglish",0},
						{"namekorean",1},
						{"namejapanese",2},
						{"namechinesesimplified",3},
						{"namechinesetraditional",4},
						{"namerussian",5},
						{"namefrench",6},
						{"namegerman",7},
						{"descriptionkorean",8},
						{"descriptionenglish",9},
						{"descriptionjapanese",10},
						{"descriptionchinesesimplified",11},
						{"descriptionchinesetraditional",12},
						{"descriptionrussian",13},
						{"descriptionfrench",14},
						{"descriptiongerman",15},
						{"value",16},
						{"cooltimereduce",17},
						{"hpx",18},
						{"atkx",19},
						{"defx",20},
						{"hpregen",21},
						{"critchanceadd",22},
						{"skillcritchanceadd",23},
						{"skilleffectx",24},
						{"dodgepercentadd",25},
						{"lifedrainpercentadd",26},
						{"attackspeedx",27},
						{"speedx",28},
						{"expgainx",29},
						{"levelupadv",30}
				};
				
				// lookID receives the column position when the name is found. A failed lookup
				// leaves the method before the switch.
				int lookID;
				// colID is lower-cased before the lookup because every key is stored in lower
				// case. A null colID throws here, since ToLower is called on it.
				if(!columnIndexByName.TryGetValue (colID.ToLower(), out lookID))
				{ return deVal; }
				
				// This switch repeats the one in GetStringDataByIndex case for case. Changing how
				// a column is formatted means editing both switches. For example, "skilleffectx"
				// maps to 24 and returns _skilleffectx as text.
				switch(lookID)
				{
				
				case 0:/*nameenglish*/
					deVal = _nameenglish.ToString();
					break;
				
				case 1:/*namekorean*/
					deVal = _namekorean.ToString();
					break;
				
				case 2:/*namejapanese*/
					deVal = _namejapanese.ToString();
					break;
				
				case 3:/*namechinesesimplified*/
					deVal = _namechinesesimplified.ToString();
					break;
				
				case 4:/*namechinesetraditional*/
					deVal = _namechinesetraditional.ToString();
					break;
				
				case 5:/*namerussian*/
					deVal = _namerussian.ToString();
					break;
				
				case 6:/*namefrench*/
					deVal = _namefrench.ToString();
					break;
				
				case 7:/*namegerman*/
					deVal = _namegerman.ToString();
					break;
				
				case 8:/*descriptionkorean*/
					deVal = _descriptionkorean.ToString();
					break;
				
				case 9:/*descriptionenglish*/
					deVal = _descriptionenglish.ToString();
					break;
				
				case 10:/*descriptionjapanese*/
					deVal = _descriptionjapanese.ToString();
					break;
				
				case 11:/*descriptionchinesesimplified*/
					deVal = _descriptionchinesesimplified.ToString();
					break;
				
				case 12:/*descriptionchinesetraditional*/
					deVal = _descriptionchinesetraditional.ToString();
					break;
				
				case 13:/*descriptionrussian*/
					deVal = _descriptionrussian.ToString();
					break;
				
				case 14:/*descriptionfrench*/
					deVal = _descriptionfrench.ToString();
					break;
				
				case 15:/*descriptiongerman*/
					deVal = _descriptiongerman.ToString();
					break;
				
				case 16:/*value*/
					deVal = _value.ToString();
					break;
				
				case 17:/*cooltimereduce*/
					deVal = _cooltimereduce.ToString();
					break;
				
				case 18:/*hpx*/
					deVal = _hpx.ToString();
					break;
				
				case 19:/*atkx*/
					deVal = _atkx.ToString();
					break;
				
				case 20:/*defx*/
					deVal = _defx.ToString();
					break;
				
				case 21:/*hpregen*/
					deVal = _hpregen.ToString();
					break;
				
				case 22:/*critchanceadd*/
					deVal = _critchanceadd.ToString();
					break;
				
				case 23:/*skillcritchanceadd*/
					deVal = _skillcritchanceadd.ToString();
					break;
				
				case 24:/*skilleffectx*/
					deVal = _skilleffectx.ToString();
					break;
				
				case 25:/*dodgepercentadd*/
					deVal = _dodgepercentadd.ToString();
					break;
				
				case 26:/*lifedrainpercentadd*/
					deVal = _lifedrainpercentadd.ToString();
					break;
				
				case 27:/*attackspeedx*/
					deVal = _attackspeedx.ToString();
					break;
				
				case 28:/*speedx*/
					deVal = _speedx.ToString();
					break;
				
				case 29:/*expgainx*/
					deVal = _expgainx.ToString();
					break;
				
				case 30:/*levelupadv*/
					deVal = _levelupadv.ToString();
					break;
				
				 // The default case is reached only if the map holds a position that the switch
				 // lacks, because unknown names have already returned above.
				 default: 
					deVal = string.Empty;  
					break;	
				}
				
				return deVal;
		}

			
		/// <summary>
		/// ToString Override
		/// </summary>
		public override string ToString()
		{
			// Builds the string by appending one "{name : value} " entry per column in column
			// order. Every entry, including the last, ends with a space, so the result has a
			// trailing space. Numbers use the same current-culture formatting as the getters.
			string returnStr = string.Empty;
			// The first entry shows the English name, for example "{nameenglish : X} " when the
			// English name is X.
			returnStr +="{nameenglish : "+_nameenglish.ToString()+"} ";
			returnStr +="{namekorean : "+_namekorean.ToString()+"} ";
			returnStr +="{namejapanese : "+_namejapanese.ToString()+"} ";
			returnStr +="{namechinesesimplified : "+_namechinesesimplified.ToString()+"} ";
			returnStr +="{namechinesetraditional : "+_namechinesetraditional.ToString()+"} ";
			returnStr +="{namerussian : "+_namerussian.ToString()+"} ";
			returnStr +="{namefrench : "+_namefrench.ToString()+"} ";
			returnStr +="{namegerman : "+_namegerman.ToString()+"} ";
			returnStr +="{descriptionkorean : "+_descriptionkorean.ToString()+"} ";
			returnStr +="{descriptionenglish : "+_descriptionenglish.ToString()+"} ";
			returnStr +="{descriptionjapanese : "+_descriptionjapanese.ToString()+"} ";
			returnStr +="{descriptionchinesesimplified : "+_descriptionchinesesimplified.ToString()+"} ";
			returnStr +="{descriptionchinesetraditional : "+_descriptionchinesetraditional.ToString()+"} ";
			returnStr +="{descriptionrussian : "+_descriptionrussian.ToString()+"} ";
			returnStr +="{descriptionfrench : "+_descriptionfrench.ToString()+"} ";
			returnStr +="{descriptiongerman : "+_descriptiongerman.ToString()+"} ";
			returnStr +="{value : "+_value.ToString()+"} ";
			returnStr +="{cooltimereduce : "+_cooltimereduce.ToString()+"} ";
			returnStr +="{hpx : "+_hpx.ToString()+"} ";
			returnStr +="{atkx : "+_atkx.ToString()+"} ";
			returnStr +="{defx : "+_defx.ToString()+"} ";
			returnStr +="{hpregen : "+_hpregen.ToString()+"} ";
			returnStr +="{critchanceadd : "+_critchanceadd.ToString()+"} ";
			returnStr +="{skillcritchanceadd : "+_skillcritchanceadd.ToString()+"} ";
			returnStr +="{skilleffectx : "+_skilleffectx.ToString()+"} ";
			returnStr +="{dodgepercentadd : "+_dodgepercentadd.ToString()+"} ";
			returnStr +="{lifedrainpercentadd : "+_lifedrainpercentadd.ToString()+"} ";
			returnStr +="{attackspeedx : "+_attackspeedx.ToString()+"} ";
			returnStr +="{speedx : "+_speedx.ToString()+"} ";
			returnStr +="{expgainx : "+_expgainx.ToString()+"} ";
			returnStr +="{levelupadv : "+_levelupadv.ToString()+"} ";
		
			return returnStr;
		}

	}
}
