// Stands in for the missing ArosCore library (the estimate model): a record of an estimate (TextRecord).
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateTextRecord : IEstimateRecord
    {
    }
}
