// Stand-in for the GoogleFu table importer's sheet interface: the member every generated sheet class implements.
namespace GoogleFu
{
    /// <summary>One imported sheet; a row is found by its key, null when there is none.</summary>
    public interface IGoogleFuDB
    {
        IGoogleFuRow GetGenRow(string in_RowString);
    }
}
