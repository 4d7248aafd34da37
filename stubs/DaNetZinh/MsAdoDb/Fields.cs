// Stands in for the missing DaNetZinh library: the fields of an ADO recordset row (COM interop).
namespace DaNetZinh.MsAdoDb
{
    public interface Fields
    {
        int Count { get; }
        Field this[object Index] { get; }
    }
}
