// Stands in for the missing DaNetZinh library: a client of the old estimate component's record enumeration (COM interop): tables.
namespace DaNetZinh.AwxEnum
{
    public interface IAWEnumClient2
    {
        void BeginTable(string table, int recordcount);
        void EndTable();
    }
}
