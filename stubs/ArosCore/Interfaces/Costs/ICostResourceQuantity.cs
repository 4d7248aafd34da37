// Stands in for the missing ArosCore library (the estimate model): a cost value (CostResourceQuantity).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostResourceQuantity
    {
    }
}
