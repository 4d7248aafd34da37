// Stands in for the missing ArosCore library (the estimate model): a cost value (CostPriceByCostLevel).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostPriceByCostLevel
    {
    }
}
