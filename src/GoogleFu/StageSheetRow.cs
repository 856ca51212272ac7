/*
 * Holds one row of a stage sheet as typed fields, built from 28 raw string cells and read back as
 * strings. The constructor trims the 17 text cells and parses the 11 numeric cells, leaving a
 * numeric field at 0 when its cell does not parse. Values can be read by column position through
 * the indexer or GetStringDataByIndex, or by column name through GetStringData. Both lookups and
 * ToString use the same fixed column order, from title at 0 to challengetype at 27. The row keeps
 * no other state, so the fields can be set directly after construction.
 */
namespace GoogleFu{
  using System.Globalization;
  // ---------------------------------------
  // StageSheet/StageSheetRow
  // ---------------------------------------
  [System.Serializable]
  public class StageSheetRow : IGoogleFuRow {

    /// <summary>
    /// Text fields, index 0 to 16 in the lookups: a title, then eight localized descriptions, then
    /// eight localized battle-type labels. Each holds its cell with leading and trailing whitespace
    /// removed.
    /// </summary>
    public string _title;
    public string _descriptionkorean;
    public string _descriptionenglish;
    public string _descriptionjapanese;
    public string _descriptionchinesesimplified;
    public string _descriptionchinesetraditional;
    public string _descriptionrussian;
    public string _descriptionfrench;
    public string _descriptiongerman;
    public string _battletypekorean;
    public string _battletypeenglish;
    public string _battletypejapanese;
    public string _battletypechinesesimplified;
    public string _battletypechinesetraditional;
    public string _battletyperussian;
    public string _battletypefrench;
    public string _battletypegerman;
    /// <summary>
    /// Integer fields, index 17 to 21 and 27; each stays at its default 0 when the matching cell
    /// fails to parse.
    /// </summary>
    public int _stagetype;
    public int _rewardexp;
    public int _rewardgold;
    public int _rewarditemtier;
    public int _rewarditemmaxnum;
    /// <summary>
    /// Float fields, index 22 to 26, parsed with the invariant culture; each stays at 0 when its
    /// cell is not a number.
    /// </summary>
    public float _hpx;
    public float _atkx;
    public float _defx;
    public float _atkspeedx;
    public float _critx;
    public int _challengetype;

    /// <summary>
    /// Parameters come in the same order as the lookup indexes. Every text argument must be
    /// non-null, because Trim is called on it and would throw on null.
    /// </summary>
    public StageSheetRow(
        string __title ,
        string __descriptionkorean ,
        string __descriptionenglish ,
        string __descriptionjapanese ,
        string __descriptionchinesesimplified ,
        string __descriptionchinesetraditional ,
        string __descriptionrussian ,
        string __descriptionfrench ,
        string __descriptiongerman ,
        string __battletypekorean ,
        string __battletypeenglish ,
        string __battletypejapanese ,
        string __battletypechinesesimplified ,
        string __battletypechinesetraditional ,
        string __battletyperussian ,
        string __battletypefrench ,
        string __battletypegerman ,
        string __stagetype ,
        string __rewardexp ,
        string __rewardgold ,
        string __rewarditemtier ,
        string __rewarditemmaxnum ,
        string __hpx ,
        string __atkx ,
        string __defx ,
        string __atkspeedx ,
        string __critx ,
        string __challengetype
        ) {
      _title = __title.Trim();
      _descriptionkorean = __descriptionkorean.Trim();
      _descriptionenglish = __descriptionenglish.Trim();
      _descriptionjapanese = __descriptionjapanese.Trim();
      _descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
      _descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
      _descriptionrussian = __descriptionrussian.Trim();
      _descriptionfrench = __descriptionfrench.Trim();
      _descriptiongerman = __descriptiongerman.Trim();
      _battletypekorean = __battletypekorean.Trim();
      _battletypeenglish = __battletypeenglish.Trim();
      _battletypejapanese = __battletypejapanese.Trim();
      _battletypechinesesimplified = __battletypechinesesimplified.Trim();
      _battletypechinesetraditional = __battletypechinesetraditional.Trim();
      _battletyperussian = __battletyperussian.Trim();
      _battletypefrench = __battletypefrench.Trim();
      _battletypegerman = __battletypegerman.Trim();
      {
      // int.TryParse here uses the current culture and integer style: " 12 " and "-3" parse, but
      // "12.0" or "1,000" fail and leave the field at 0, so an empty cell also gives 0.
      int __resultInt;
      if(int.TryParse(__stagetype, out __resultInt))
        _stagetype = __resultInt;
      }
      {
      int __resultInt;
      if(int.TryParse(__rewardexp, out __resultInt))
        _rewardexp = __resultInt;
      }
      {
      int __resultInt;
      if(int.TryParse(__rewardgold, out __resultInt))
        _rewardgold = __resultInt;
      }
      {
      int __resultInt;
      if(int.TryParse(__rewarditemtier, out __resultInt))
        _rewarditemtier = __resultInt;
      }
      {
      int __resultInt;
      if(int.TryParse(__rewarditemmaxnum, out __resultInt))
        _rewarditemmaxnum = __resultInt;
      }
      {
      // float.TryParse uses the invariant culture here, so a cell like "1.5" reads as 1.5 on any
      // machine.
      float __resultFloat;
      // AllowThousands together with Float lets a cell like "1,500.25" read as 1500.25 and "2e-1"
      // read as 0.2; a blank or text cell leaves the multiplier at 0, not 1.
      if (float.TryParse(__hpx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __resultFloat))
        _hpx = __resultFloat;
      }
      {
      float __resultFloat;
      if (float.TryParse(__atkx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __resultFloat))
        _atkx = __resultFloat;
      }
      {
      float __resultFloat;
      if (float.TryParse(__defx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __resultFloat))
        _defx = __resultFloat;
      }
      {
      float __resultFloat;
      if (float.TryParse(__atkspeedx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __resultFloat))
        _atkspeedx = __resultFloat;
      }
      {
      float __resultFloat;
      if (float.TryParse(__critx, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __resultFloat))
        _critx = __resultFloat;
      }
      {
      int __resultInt;
      // Same integer rule as the reward fields: a cell like "2" gives 2, a non-numeric cell gives
      // 0.
      if(int.TryParse(__challengetype, out __resultInt))
        _challengetype = __resultInt;
      }
    }
    /// <summary>
    /// Fixed at 28, one more than the highest index handled by GetStringDataByIndex, so callers can
    /// loop from 0 to Length - 1 and hit every column.
    /// </summary>
    public int Length {
      get {
        return 28;
      }
    }
    /// <summary>
    /// Read-only, with no setter; it only forwards to GetStringDataByIndex, so it shares the same
    /// index order and the same empty-string result for an unknown index.
    /// </summary>
    public string this[int i] {
      get {
        return GetStringDataByIndex(i);
      }
    }
    /// <summary>
    /// Maps a column position to its value as a string; an index outside 0 to 27 matches no case
    /// and returns the empty string rather than throwing.
    /// </summary>
    public string GetStringDataByIndex(int index) {
      string rValue = string.Empty;
      switch(index) {
      case 0:
        rValue = _title.ToString();
        break;
      case 1:
        rValue = _descriptionkorean.ToString();
        break;
      case 2:
        rValue = _descriptionenglish.ToString();
        break;
      case 3:
        rValue = _descriptionjapanese.ToString();
        break;
      case 4:
        rValue = _descriptionchinesesimplified.ToString();
        break;
      case 5:
        rValue = _descriptionchinesetraditional.ToString();
        break;
      case 6:
        rValue = _descriptionrussian.ToString();
        break;
      case 7:
        rValue = _descriptionfrench.ToString();
        break;
      case 8:
        rValue = _descriptiongerman.ToString();
        break;
      case 9:
        rValue = _battletypekorean.ToString();
        break;
      case 10:
        rValue = _battletypeenglish.ToString();
        break;
      case 11:
        rValue = _battletypejapanese.ToString();
        break;
      case 12:
        rValue = _battletypechinesesimplified.ToString();
        break;
      case 13:
        rValue = _battletypechinesetraditional.ToString();
        break;
      case 14:
        rValue = _battletyperussian.ToString();
        break;
      case 15:
        rValue = _battletypefrench.ToString();
        break;
      case 16:
        rValue = _battletypegerman.ToString();
        break;
      case 17:
        rValue = _stagetype.ToString();
        break;
      case 18:
        rValue = _rewardexp.ToString();
        break;
      case 19:
        rValue = _rewardgold.ToString();
        break;
      case 20:
        rValue = _rewarditemtier.ToString();
        break;
      case 21:
        rValue = _rewarditemmaxnum.ToString();
        break;
      case 22:
        // Float and int ToString here use the current culture, while the constructor parsed the
        // floats with the invariant culture, so 1.5 may come back as "1,5" on a machine whose
        // decimal separator is a comma.
        rValue = _hpx.ToString();
        break;
      case 23:
        rValue = _atkx.ToString();
        break;
      case 24:
        rValue = _defx.ToString();
        break;
      case 25:
        rValue = _atkspeedx.ToString();
        break;
      case 26:
        rValue = _critx.ToString();
        break;
      case 27:
        rValue = _challengetype.ToString();
        break;
      }
      return rValue;
    }

    /// <summary>
    /// Looks up a column by name; the name is lowercased first, so "RewardGold" and "rewardgold"
    /// both match. An unknown name returns the empty string, and a null name throws when ToLower is
    /// called.
    /// </summary>
    public string GetStringData(string colID) {
      string rValue = string.Empty;
      // The case labels are the field names without the leading underscore, all in lowercase, so
      // any new column needs a matching all-lowercase label here.
      switch(colID.ToLower()) {
      case "title":
        rValue = _title.ToString();
        break;
      case "descriptionkorean":
        rValue = _descriptionkorean.ToString();
        break;
      case "descriptionenglish":
        rValue = _descriptionenglish.ToString();
        break;
      case "descriptionjapanese":
        rValue = _descriptionjapanese.ToString();
        break;
      case "descriptionchinesesimplified":
        rValue = _descriptionchinesesimplified.ToString();
        break;
      case "descriptionchinesetraditional":
        rValue = _descriptionchinesetraditional.ToString();
        break;
      case "descriptionrussian":
        rValue = _descriptionrussian.ToString();
        break;
      case "descriptionfrench":
        rValue = _descriptionfrench.ToString();
        break;
      case "descriptiongerman":
        rValue = _descriptiongerman.ToString();
        break;
      case "battletypekorean":
        rValue = _battletypekorean.ToString();
        break;
      case "battletypeenglish":
        rValue = _battletypeenglish.ToString();
        break;
      case "battletypejapanese":
        rValue = _battletypejapanese.ToString();
        break;
      case "battletypechinesesimplified":
        rValue = _battletypechinesesimplified.ToString();
        break;
      case "battletypechinesetraditional":
        rValue = _battletypechinesetraditional.ToString();
        break;
      case "battletyperussian":
        rValue = _battletyperussian.ToString();
        break;
      case "battletypefrench":
        rValue = _battletypefrench.ToString();
        break;
      case "battletypegerman":
        rValue = _battletypegerman.ToString();
        break;
      case "stagetype":
        rValue = _stagetype.ToString();
        break;
      case "rewardexp":
        rValue = _rewardexp.ToString();
        break;
      case "rewardgold":
        rValue = _rewardgold.ToString();
        break;
      case "rewarditemtier":
        rValue = _rewarditemtier.ToString();
        break;
      case "rewarditemmaxnum":
        rValue = _rewarditemmaxnum.ToString();
        break;
      case "hpx":
        rValue = _hpx.ToString();
        break;
      case "atkx":
        rValue = _atkx.ToString();
        break;
      case "defx":
        rValue = _defx.ToString();
        break;
      case "atkspeedx":
        rValue = _atkspeedx.ToString();
        break;
      case "critx":
        rValue = _critx.ToString();
        break;
      case "challengetype":
        rValue = _challengetype.ToString();
        break;
      }
      return rValue;
    }

    /// <summary>
    /// Produces every column as "{name : value} " in index order, with a space after each pair
    /// including the last. For a row with title "A" the output starts "{title : A}
    /// {descriptionkorean : ...".
    /// </summary>
    public override string ToString() {
      string rValue = string.Empty;
      // Each line copies one string and grows the result, so building all 28 pairs creates many
      // intermediate strings.
      rValue += "{title : " + _title.ToString() + "} ";
      rValue += "{descriptionkorean : " + _descriptionkorean.ToString() + "} ";
      rValue += "{descriptionenglish : " + _descriptionenglish.ToString() + "} ";
      rValue += "{descriptionjapanese : " + _descriptionjapanese.ToString() + "} ";
      rValue += "{descriptionchinesesimplified : " + _descriptionchinesesimplified.ToString() + "} ";
      rValue += "{descriptionchinesetraditional : " + _descriptionchinesetraditional.ToString() + "} ";
      rValue += "{descriptionrussian : " + _descriptionrussian.ToString() + "} ";
      rValue += "{descriptionfrench : " + _descriptionfrench.ToString() + "} ";
      rValue += "{descriptiongerman : " + _descriptiongerman.ToString() + "} ";
      rValue += "{battletypekorean : " + _battletypekorean.ToString() + "} ";
      rValue += "{battletypeenglish : " + _battletypeenglish.ToString() + "} ";
      rValue += "{battletypejapanese : " + _battletypejapanese.ToString() + "} ";
      rValue += "{battletypechinesesimplified : " + _battletypechinesesimplified.ToString() + "} ";
      rValue += "{battletypechinesetraditional : " + _battletypechinesetraditional.ToString() + "} ";
      rValue += "{battletyperussian : " + _battletyperussian.ToString() + "} ";
      rValue += "{battletypefrench : " + _battletypefrench.ToString() + "} ";
      rValue += "{battletypegerman : " + _battletypegerman.ToString() + "} ";
      rValue += "{stagetype : " + _stagetype.ToString() + "} ";
      rValue += "{rewardexp : " + _rewardexp.ToString() + "} ";
      rValue += "{rewardgold : " + _rewardgold.ToString() + "} ";
      rValue += "{rewarditemtier : " + _rewarditemtier.ToString() + "} ";
      rValue += "{rewarditemmaxnum : " + _rewarditemmaxnum.ToString() + "} ";
      rValue += "{hpx : " + _hpx.ToString() + "} ";
      rValue += "{atkx : " + _atkx.ToString() + "} ";
      rValue += "{defx : " + _defx.ToString() + "} ";
      rValue += "{atkspeedx : " + _atkspeedx.ToString() + "} ";
      rValue += "{critx : " + _critx.ToString() + "} ";
      // The last pair also ends with a space, so the returned string always ends with "} ".
      rValue += "{challengetype : " + _challengetype.ToString() + "} ";
      return rValue;
    }
  }
} // end of namespace GoogleFu
