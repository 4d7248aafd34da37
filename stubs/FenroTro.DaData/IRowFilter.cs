// Stands in for the missing FenroTro.DaData library: the filter a table copy asks about each row,
// given the names of the result's columns first.
namespace FenroTro.DaData.ProtoRenamer.dboBase
{
    public interface IRowFilter
    {
        void SetColumns(string[] columns);

        bool IsCorrect(object[] values);
    }
}
