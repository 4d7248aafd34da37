// Stands in for the missing ArosCore library (the estimate model): a cost value (CostPriceSum).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostPriceSum
    {
    }
}
