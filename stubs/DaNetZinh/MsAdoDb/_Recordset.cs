// Stands in for the missing DaNetZinh library: the ADO recordset (COM interop), the members used.
namespace DaNetZinh.MsAdoDb
{
    public interface _Recordset
    {
        Fields Fields { get; }
        bool EOF { get; }
        void Open(object Source, object ActiveConnection, int CursorType, int LockType, int Options);
        _Connection ActiveConnection { get; }
        void MoveNext();
    }
}
