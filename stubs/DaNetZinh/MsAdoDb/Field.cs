// Stands in for the missing DaNetZinh library: one field of an ADO recordset row (COM interop).
namespace DaNetZinh.MsAdoDb
{
    public interface Field
    {
        string Name { get; }
        object Value { get; }
    }
}
