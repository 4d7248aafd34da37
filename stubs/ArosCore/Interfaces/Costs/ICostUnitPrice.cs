// Stands in for the missing ArosCore library (the estimate model): a cost value (CostUnitPrice).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostUnitPrice
    {
    }
}
