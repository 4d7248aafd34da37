// Stands in for the missing DaNetZinh library: the ADO object factory that daxdock.dll hands out.
namespace DaNetZinh.DaxAdoDb
{
    public interface IDaAdoDb4
    {
        DaNetZinh.MsAdoDb._Recordset CreateRecordset();
    }
}
