/*
 * Holds one row of dialog data built from twelve strings: the index and two flags are parsed, and
 * the text columns are trimmed. Columns are read back as strings either by position (0 to 11,
 * through the indexer or GetStringDataByIndex) or by case-insensitive name through GetStringData.
 * Both lookups return the stored field's ToString, and both return an empty string for an
 * unmatched key. Length reports twelve, matching the positions the switch handles.
 */
namespace GoogleFu
{
  [System.SerializableAttribute()]
  public class DialogSheetRow : IGoogleFuRow
  {
    /// <summary>
    /// Stays 0 when the index text cannot be parsed as an integer.
    /// </summary>
    public int _index;
    public bool _camerashake;
    public string _imagename;
    public bool _isleft;
    public string _descriptionkorean;
    public string _descriptionenglish;
    public string _descriptionjapanese;
    public string _descriptionchinesesimplified;
    public string _descriptionchinesetraditional;
    public string _descriptionrussian;
    public string _descriptionfrench;
    public string _descriptiongerman;
    /// <summary>
    /// Each text argument must be non-null, because Trim is called on it unconditionally; the three
    /// parsed arguments may be null, since TryParse just reports failure.
    /// </summary>
    public DialogSheetRow(System.String __index, System.String __camerashake, System.String __imagename, System.String __isleft, System.String __descriptionkorean, System.String __descriptionenglish, System.String __descriptionjapanese, System.String __descriptionchinesesimplified, System.String __descriptionchinesetraditional, System.String __descriptionrussian, System.String __descriptionfrench, System.String __descriptiongerman)
    {
      int parsedIndex;
      // A failed parse throws nothing and keeps the default, so "", "3.5" or "abc" all leave
      // _index at 0.
      if(int.TryParse(__index, out  parsedIndex))
      {
        _index = parsedIndex;
      }
      bool parsedCameraShake;
      // bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace
      // allowed; values such as "1" or "yes" fail and leave the flag false.
      if(bool.TryParse(__camerashake, out  parsedCameraShake))
      {
        _camerashake = parsedCameraShake;
      }
      // Surrounding whitespace from the source cell is removed here and on every description, so
      // the stored text never starts or ends with spaces.
      _imagename = __imagename.Trim();
      bool parsedIsLeft;
      if(bool.TryParse(__isleft, out  parsedIsLeft))
      {
        _isleft = parsedIsLeft;
      }
      _descriptionkorean = __descriptionkorean.Trim();
      _descriptionenglish = __descriptionenglish.Trim();
      _descriptionjapanese = __descriptionjapanese.Trim();
      _descriptionchinesesimplified = __descriptionchinesesimplified.Trim();
      _descriptionchinesetraditional = __descriptionchinesetraditional.Trim();
      _descriptionrussian = __descriptionrussian.Trim();
      _descriptionfrench = __descriptionfrench.Trim();
      _descriptiongerman = __descriptiongerman.Trim();
    }
    public int Length
    {
      get
      {
        // This count must equal the number of cases in GetStringDataByIndex, so callers looping
        // from 0 to Length - 1 reach every column.
        return 12;
      }
    }
    /// <summary>
    /// Read-only; it forwards to GetStringDataByIndex, so an out-of-range position yields an empty
    /// string rather than an exception.
    /// </summary>
    public string this [int i]
    {
      get
      {
        return GetStringDataByIndex(i);
      }
    }
    /// <summary>
    /// Positions follow the constructor's parameter order, so position 5 returns the English
    /// description; any position outside 0 to 11 falls through to the empty default.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
      string result = string.Empty;
      switch(index)
      {
        case  0:
        result = _index.ToString();
        break;
        case  1:
        // Booleans come back as "True" or "False", which bool.TryParse accepts again if the value
        // is fed back into the constructor.
        result = _camerashake.ToString();
        break;
        case  2:
        result = _imagename.ToString();
        break;
        case  3:
        result = _isleft.ToString();
        break;
        case  4:
        result = _descriptionkorean.ToString();
        break;
        case  5:
        result = _descriptionenglish.ToString();
        break;
        case  6:
        result = _descriptionjapanese.ToString();
        break;
        case  7:
        result = _descriptionchinesesimplified.ToString();
        break;
        case  8:
        result = _descriptionchinesetraditional.ToString();
        break;
        case  9:
        result = _descriptionrussian.ToString();
        break;
        case  10:
        result = _descriptionfrench.ToString();
        break;
        case  11:
        result = _descriptiongerman.ToString();
        break;
      }
      return result;
    }
    /// <summary>
    /// Throws on a null colID, because ToLower is called on it; an unknown name returns an empty
    /// string.
    /// </summary>
    public string GetStringData(string colID)
    {
      string result = string.Empty;
      // Lowercasing makes "ImageName" and "IMAGENAME" both match the "imagename" case.
      switch(colID.ToLower())
      {
        case  "index":
        result = _index.ToString();
        break;
        case  "camerashake":
        result = _camerashake.ToString();
        break;
        case  "imagename":
        result = _imagename.ToString();
        break;
        case  "isleft":
        result = _isleft.ToString();
        break;
        case  "descriptionkorean":
        result = _descriptionkorean.ToString();
        break;
        case  "descriptionenglish":
        result = _descriptionenglish.ToString();
        break;
        case  "descriptionjapanese":
        result = _descriptionjapanese.ToString();
        break;
        case  "descriptionchinesesimplified":
        result = _descriptionchinesesimplified.ToString();
        break;
        case  "descriptionchinesetraditional":
        result = _descriptionchinesetraditional.ToString();
        break;
        case  "descriptionrussian":
        result = _descriptionrussian.ToString();
        break;
        case  "descriptionfrench":
        result = _descriptionfrench.ToString();
        break;
        case  "descriptiongerman":
        result = _descriptiongerman.ToString();
        break;
      }
      return result;
    }
    /// <summary>
    /// Produces one "{name : value} " pair per column in position order, for example "{index : 3}
    /// {camerashake : False} ", ending with a trailing space.
    /// </summary>
    public override string ToString()
    {
      string result = string.Empty;
      result += "{index : " + _index.ToString() + "} ";
      result += "{camerashake : " + _camerashake.ToString() + "} ";
      result += "{imagename : " + _imagename.ToString() + "} ";
      result += "{isleft : " + _isleft.ToString() + "} ";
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
  }

}
