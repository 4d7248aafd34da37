// Stands in for the missing ArosCore library (the estimate model): a price index and the record (estimate, section, price) it belongs to.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateIndex : IEstimateRecord
    {
        IEstimateRecord Parent { get; }
    }
}
