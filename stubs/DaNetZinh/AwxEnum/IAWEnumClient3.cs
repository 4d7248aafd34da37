// Stands in for the missing DaNetZinh library: a client of the old estimate component's record enumeration (COM interop): records.
namespace DaNetZinh.AwxEnum
{
    public interface IAWEnumClient3
    {
        void ProcessRecord(string table, object recordset);
    }
}
