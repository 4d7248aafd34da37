// Stands in for the missing DaNetZinh library: a client of the old estimate component's record enumeration (COM interop): records
// with the answer whether to go down into their children.
namespace DaNetZinh.AwxEnum
{
    public interface IAWEnumClient4
    {
        void ProcessRecord4(string table, object recordset, out bool diving);
    }
}
