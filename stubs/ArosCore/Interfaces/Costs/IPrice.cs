// Stands in for the missing ArosCore library (the estimate model): the cost side of a price line and the price it belongs to.
using ArosCore.Interfaces.Records;

namespace ArosCore.Interfaces.Costs
{
    public interface IPrice
    {
        IEstimatePrice Parent { get; }
    }
}
