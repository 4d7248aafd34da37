// Stands in for the missing ArosCore library (the estimate model): an ending-line owner (ImportanceCoefficientLevel) and the ending it belongs to.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateImportanceCoefficientLevel : IEstimateRecord
    {
        IEstimateEnding Ending { get; }
    }
}
