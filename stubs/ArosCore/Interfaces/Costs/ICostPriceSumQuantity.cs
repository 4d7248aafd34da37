// Stands in for the missing ArosCore library (the estimate model): a cost value (CostPriceSumQuantity).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostPriceSumQuantity
    {
    }
}
