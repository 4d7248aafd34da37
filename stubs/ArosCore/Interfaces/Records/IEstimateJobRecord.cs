// Stands in for the missing ArosCore library (the estimate model): a record of an estimate (JobRecord).
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateJobRecord : IEstimateRecord
    {
    }
}
