/*
 * Holds one parsed row of an item table: the constructor takes every column as raw text, trims the
 * string columns and converts the numeric ones, leaving any numeric field at zero when its text
 * does not parse. After construction the row is read back as text in three ways: by column
 * position through the indexer or GetStringDataByIndex, by lower-cased column name through
 * GetStringData, and as a whole through ToString. The constructor parameters, positions 0 to 35,
 * the name keys and ToString all follow the same column sequence, so adding or moving a column
 * means changing the fields, constructor, both switches, Length and ToString together.
 */
using System;
using System.Globalization;

namespace GoogleFu{
	/// <summary>
	/// The row is marked serializable and keeps every column in a public field, so a serializer
	/// that works on fields sees all 36 values under their underscore names.
	/// </summary>
	[System.Serializable()]
	public class ItemSheetRow: IGoogleFuRow{
		public string _idreserve;
		/// <summary>
		/// Integer columns start at the default 0 and keep it when the cell is empty or not an
		/// integer, so 0 here also stands for a missing or unreadable value.
		/// </summary>
		public int _index;
		public string _nameenglish;
		public string _namekorean;
		public string _namejapanese;
		public string _namechinesesimplified;
		public string _namechinesetraditional;
		public string _namerussian;
		public string _namefrench;
		public string _namegerman;
		public int _tier;
		public int _cost;
		public string _where;
		public string _type;
		public string _descriptionkorean;
		public string _descriptionenglish;
		public string _descriptionjapanese;
		public string _descriptionchinesesimplified;
		public string _descriptionchinesetraditional;
		public string _descriptionrussian;
		public string _descriptionfrench;
		public string _descriptiongerman;
		public string _value;
		/// <summary>
		/// Float columns likewise stay at 0f when their text cannot be parsed.
		/// </summary>
		public float _cooltimereduce;
		public int _hpadd;
		public int _hpregen;
		public int _atkadd;
		public int _defadd;
		public float _critchanceadd;
		public float _skillcritchanceadd;
		public float _skilleffectx;
		public float _dodgepercentadd;
		public float _lifedrainpercentadd;
		public float _attackspeedx;
		public float _speedx;
		public float _expgainx;

		/// <summary>
		/// Arguments arrive in column order as raw text. String columns must not be null, because
		/// Trim on null throws NullReferenceException. Numeric columns accept null, since TryParse
		/// returns false for it and the field keeps 0.
		/// </summary>
		public ItemSheetRow(
			string __idreserve,
			string __index,
			string __nameenglish,
			string __namekorean,
			string __namejapanese,
			string __namechinesesimplified,
			string __namechinesetraditional,
			string __namerussian,
			string __namefrench,
			string __namegerman,
			string __tier,
			string __cost,
			string __where,
			string __type,
			string __descriptionkorean,
			string __descriptionenglish,
			string __descriptionjapanese,
			string __descriptionchinesesimplified,
			string __descriptionchinesetraditional,
			string __descriptionrussian,
			string __descriptionfrench,
			string __descriptiongerman,
			string __value,
			string __cooltimereduce,
			string __hpadd,
			string __hpregen,
			string __atkadd,
			string __defadd,
			string __critchanceadd,
			string __skillcritchanceadd,
			string __skilleffectx,
			string __dodgepercentadd,
			string __lifedrainpercentadd,
			string __attackspeedx,
			string __speedx,
			string __expgainx){
			// Trim removes only leading and trailing white space, so " Sword " is stored as
			// "Sword" while inner spaces stay.
			_idreserve = __idreserve.Trim();
			{
				// Each parse sits in its own block so the local name value can be declared again
				// for the next column.
				int value;
				// Without a culture argument, int.TryParse uses the current culture and integer
				// style, which allows surrounding white space and a leading sign but no separators
				// or decimal point: " 12 " gives 12, while "1,000" or "2.5" fail and leave _index
				// at 0.
				if(int.TryParse(__index, out value)){
					_index = value;
				}
			}
			_nameenglish = __nameenglish.Trim();
			_namekorean = __namekorean.Trim();
			_namejapanese = __namejapanese.Trim();
			_namechinesesimplified = __namechinesesimplified.Trim();
			_namechinesetraditional = __namechinesetraditional.Trim();
			_namerussian = __namerussian.Trim();
			_namefrench = __namefrench.Trim();
			_namegerman = __namegerman.Trim();
			{
				int value;
				// Tier and cost follow the same integer rule as _index, so "3" gives 3 and "3.0"
				// leaves the field at 0.
				if(int.TryParse(__tier, out value)){
					_tier = value;
				}
			}
			{
				int value;
				if(int.TryParse(__cost, out value)){
					_cost = value;
				}
			}
			_where = __where.Trim();
			_type = __type.Trim();
			_descriptionkorean = __descriptionkorean.Trim();
			_descriptionenglish = __descriptionenglish.Trim();
			_descriptionjapanese = __descriptionjapanese.Trim();
			_descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
			_descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
			_descriptionrussian = __descriptionrussian.Trim();
			_descriptionfrench = __descriptionfrench.Trim();
			_descriptiongerman = __descriptiongerman.Trim();
			// This column is kept as trimmed text and is not converted to a number.
			_value = __value.Trim();
			{
				float value;
				// Numbers are read in the invariant culture, so "0.15" parses as 0.15 whatever
				// the machine running the import.
				if(float.TryParse(__cooltimereduce, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					// Because thousands separators are allowed, "1,234.5" parses as 1234.5;
					// exponent forms also pass, so "5e-2" gives 0.05.
					_cooltimereduce = value;
				}
			}
			{
				int value;
				// The integer stat columns use the current-culture integer parse, not the
				// invariant float parse used by the float columns around them.
				if(int.TryParse(__hpadd, out value)){
					_hpadd = value;
				}
			}
			{
				int value;
				if(int.TryParse(__hpregen, out value)){
					_hpregen = value;
				}
			}
			{
				int value;
				if(int.TryParse(__atkadd, out value)){
					_atkadd = value;
				}
			}
			{
				int value;
				if(int.TryParse(__defadd, out value)){
					_defadd = value;
				}
			}
			{
				float value;
				// The float stat columns below parse the same way as _cooltimereduce. Each one
				// uses the invariant culture and falls back to 0f on failure.
				if(float.TryParse(__critchanceadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_critchanceadd = value;
				}
			}
			{
				float value;
				if(float.TryParse(__skillcritchanceadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_skillcritchanceadd = value;
				}
			}
			{
				float value;
				if(float.TryParse(__skilleffectx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_skilleffectx = value;
				}
			}
			{
				float value;
				if(float.TryParse(__dodgepercentadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_dodgepercentadd = value;
				}
			}
			{
				float value;
				if(float.TryParse(__lifedrainpercentadd, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_lifedrainpercentadd = value;
				}
			}
			{
				float value;
				if(float.TryParse(__attackspeedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_attackspeedx = value;
				}
			}
			{
				float value;
				if(float.TryParse(__speedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_speedx = value;
				}
			}
			{
				float value;
				if(float.TryParse(__expgainx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)){
					_expgainx = value;
				}
			}
		}

		/// <summary>
		/// The count has to equal the number of cases in GetStringDataByIndex, 0 through 35, so
		/// callers looping from 0 to Length - 1 reach every column.
		/// </summary>
		public int Length{
			get {
				return 36;//Num of properties
			}
		}

		public string this[int i]{
			get {
				// The indexer only forwards to GetStringDataByIndex, so an index outside 0 to 35
				// yields an empty string rather than an exception.
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index){
			// This empty default is what comes back for any index with no case, negatives
			// included.
			string data=string.Empty;
			switch(index){
				case 0:
					// For string fields ToString returns the stored text. For numeric fields it
					// formats the number in the current culture.
					data = _idreserve.ToString();
					break;
				case 1:
					data = _index.ToString();
					break;
				case 2:
					data = _nameenglish.ToString();
					break;
				case 3:
					data = _namekorean.ToString();
					break;
				case 4:
					data = _namejapanese.ToString();
					break;
				case 5:
					data = _namechinesesimplified.ToString();
					break;
				case 6:
					data = _namechinesetraditional.ToString();
					break;
				case 7:
					data = _namerussian.ToString();
					break;
				case 8:
					data = _namefrench.ToString();
					break;
				case 9:
					data = _namegerman.ToString();
					break;
				case 10:
					data = _tier.ToString();
					break;
				case 11:
					data = _cost.ToString();
					break;
				case 12:
					data = _where.ToString();
					break;
				case 13:
					data = _type.ToString();
					break;
				case 14:
					data = _descriptionkorean.ToString();
					break;
				case 15:
					data = _descriptionenglish.ToString();
					break;
				case 16:
					data = _descriptionjapanese.ToString();
					break;
				case 17:
					data = _descriptionchinesesimplified.ToString();
					break;
				case 18:
					data = _descriptionchinesetraditional.ToString();
					break;
				case 19:
					data = _descriptionrussian.ToString();
					break;
				case 20:
					data = _descriptionfrench.ToString();
					break;
				case 21:
					data = _descriptiongerman.ToString();
					break;
				case 22:
					data = _value.ToString();
					break;
				case 23:
					// Float fields are formatted with the current culture, so 0.15 may come out as
					// "0,15" on a machine whose decimal separator is a comma, even though the
					// constructor parsed it with the invariant culture.
					data = _cooltimereduce.ToString();
					break;
				case 24:
					data = _hpadd.ToString();
					break;
				case 25:
					data = _hpregen.ToString();
					break;
				case 26:
					data = _atkadd.ToString();
					break;
				case 27:
					data = _defadd.ToString();
					break;
				case 28:
					data = _critchanceadd.ToString();
					break;
				case 29:
					data = _skillcritchanceadd.ToString();
					break;
				case 30:
					data = _skilleffectx.ToString();
					break;
				case 31:
					data = _dodgepercentadd.ToString();
					break;
				case 32:
					data = _lifedrainpercentadd.ToString();
					break;
				case 33:
					data = _attackspeedx.ToString();
					break;
				case 34:
					data = _speedx.ToString();
					break;
				case 35:
					data = _expgainx.ToString();
					break;
			}
			return data;
		}

		public string GetStringData(string colID){
			// An unknown column name falls through every case and returns this empty string.
			string data=string.Empty;
			// Lower-casing makes the lookup ignore case, so "HpAdd" and "HPADD" both reach the
			// "hpadd" case. A null colID throws here before the switch is reached.
			string key__ = colID.ToLower();
			switch(key__){
				case "idreserve":
					data = _idreserve.ToString();
					break;
				case "index":
					data = _index.ToString();
					break;
				case "nameenglish":
					data = _nameenglish.ToString();
					break;
				case "namekorean":
					data = _namekorean.ToString();
					break;
				case "namejapanese":
					data = _namejapanese.ToString();
					break;
				case "namechinesesimplified":
					data = _namechinesesimplified.ToString();
					break;
				case "namechinesetraditional":
					data = _namechinesetraditional.ToString();
					break;
				case "namerussian":
					data = _namerussian.ToString();
					break;
				case "namefrench":
					data = _namefrench.ToString();
					break;
				case "namegerman":
					data = _namegerman.ToString();
					break;
				case "tier":
					data = _tier.ToString();
					break;
				case "cost":
					data = _cost.ToString();
					break;
				case "where":
					data = _where.ToString();
					break;
				case "type":
					data = _type.ToString();
					break;
				case "descriptionkorean":
					data = _descriptionkorean.ToString();
					break;
				case "descriptionenglish":
					data = _descriptionenglish.ToString();
					break;
				case "descriptionjapanese":
					data = _descriptionjapanese.ToString();
					break;
				case "descriptionchinesesimplified":
					data = _descriptionchinesesimplified.ToString();
					break;
				case "descriptionchinesetraditional":
					data = _descriptionchinesetraditional.ToString();
					break;
				case "descriptionrussian":
					data = _descriptionrussian.ToString();
					break;
				case "descriptionfrench":
					data = _descriptionfrench.ToString();
					break;
				case "descriptiongerman":
					data = _descriptiongerman.ToString();
					break;
				case "value":
					data = _value.ToString();
					break;
				case "cooltimereduce":
					data = _cooltimereduce.ToString();
					break;
				case "hpadd":
					data = _hpadd.ToString();
					break;
				case "hpregen":
					data = _hpregen.ToString();
					break;
				case "atkadd":
					data = _atkadd.ToString();
					break;
				case "defadd":
					data = _defadd.ToString();
					break;
				case "critchanceadd":
					data = _critchanceadd.ToString();
					break;
				case "skillcritchanceadd":
					data = _skillcritchanceadd.ToString();
					break;
				case "skilleffectx":
					data = _skilleffectx.ToString();
					break;
				case "dodgepercentadd":
					data = _dodgepercentadd.ToString();
					break;
				case "lifedrainpercentadd":
					data = _lifedrainpercentadd.ToString();
					break;
				case "attackspeedx":
					data = _attackspeedx.ToString();
					break;
				case "speedx":
					data = _speedx.ToString();
					break;
				case "expgainx":
					data = _expgainx.ToString();
					break;
			}
			return data;
		}

		public override string ToString(){
			// The text is built by appending one "{name : value} " piece per column in column
			// order, so a row begins like "{idreserve : A1} {index : 3} " and always ends with a
			// space.
			string data = string.Empty;
			data += "{idreserve : " + _idreserve.ToString() + "} ";
			data += "{index : " + _index.ToString() + "} ";
			data += "{nameenglish : " + _nameenglish.ToString() + "} ";
			data += "{namekorean : " + _namekorean.ToString() + "} ";
			data += "{namejapanese : " + _namejapanese.ToString() + "} ";
			data += "{namechinesesimplified : " + _namechinesesimplified.ToString() + "} ";
			data += "{namechinesetraditional : " + _namechinesetraditional.ToString() + "} ";
			data += "{namerussian : " + _namerussian.ToString() + "} ";
			data += "{namefrench : " + _namefrench.ToString() + "} ";
			data += "{namegerman : " + _namegerman.ToString() + "} ";
			data += "{tier : " + _tier.ToString() + "} ";
			data += "{cost : " + _cost.ToString() + "} ";
			data += "{where : " + _where.ToString() + "} ";
			data += "{type : " + _type.ToString() + "} ";
			data += "{descriptionkorean : " + _descriptionkorean.ToString() + "} ";
			data += "{descriptionenglish : " + _descriptionenglish.ToString() + "} ";
			data += "{descriptionjapanese : " + _descriptionjapanese.ToString() + "} ";
			data += "{descriptionchinesesimplified : " + _descriptionchinesesimplified.ToString() + "} ";
			data += "{descriptionchinesetraditional : " + _descriptionchinesetraditional.ToString() + "} ";
			data += "{descriptionrussian : " + _descriptionrussian.ToString() + "} ";
			data += "{descriptionfrench : " + _descriptionfrench.ToString() + "} ";
			data += "{descriptiongerman : " + _descriptiongerman.ToString() + "} ";
			data += "{value : " + _value.ToString() + "} ";
			// The float pieces from here on use the same current-culture formatting as
			// GetStringDataByIndex.
			data += "{cooltimereduce : " + _cooltimereduce.ToString() + "} ";
			data += "{hpadd : " + _hpadd.ToString() + "} ";
			data += "{hpregen : " + _hpregen.ToString() + "} ";
			data += "{atkadd : " + _atkadd.ToString() + "} ";
			data += "{defadd : " + _defadd.ToString() + "} ";
			data += "{critchanceadd : " + _critchanceadd.ToString() + "} ";
			data += "{skillcritchanceadd : " + _skillcritchanceadd.ToString() + "} ";
			data += "{skilleffectx : " + _skilleffectx.ToString() + "} ";
			data += "{dodgepercentadd : " + _dodgepercentadd.ToString() + "} ";
			data += "{lifedrainpercentadd : " + _lifedrainpercentadd.ToString() + "} ";
			data += "{attackspeedx : " + _attackspeedx.ToString() + "} ";
			data += "{speedx : " + _speedx.ToString() + "} ";
			data += "{expgainx : " + _expgainx.ToString() + "} ";
			return data;
		}
	}
}
