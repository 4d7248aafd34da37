// Stands in for the missing ArosCore library (the estimate model): a cost value (CostPriceSumByCostLevel).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostPriceSumByCostLevel
    {
    }
}
