// Stands in for the missing ArosCore library (the estimate model): an ending (the totals block) of an estimate.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateEnding : IEstimateRecord
    {
    }
}
