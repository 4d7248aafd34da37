// Stands in for the missing DaNetZinh library: the ADO connection (COM interop), the members used.
namespace DaNetZinh.MsAdoDb
{
    public interface _Connection
    {
        _Recordset Execute(string CommandText, out object RecordsAffected);
    }
}
