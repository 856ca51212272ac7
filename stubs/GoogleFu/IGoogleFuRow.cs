// Stand-in for the GoogleFu table importer's row interface: the members every generated row class implements.
namespace GoogleFu
{
    /// <summary>One row of an imported sheet, its columns readable as text by position or by column name.</summary>
    public interface IGoogleFuRow
    {
        int Length { get; }
        string this[int i] { get; }
        string GetStringDataByIndex(int index);
        string GetStringData(string colID);
    }
}
