// Stands in for the missing ArosCore library (the estimate model): an ending-line owner (FormalDeductionAmount) and the ending it belongs to.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateFormalDeductionAmount : IEstimateRecord
    {
        IEstimateEnding Ending { get; }
    }
}
