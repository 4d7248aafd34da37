// Stands in for the missing ArosCore library (the estimate model): a cost value (CostMaterialQuantity).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostMaterialQuantity
    {
    }
}
