// Stands in for the missing ArosCore library (the estimate model): a cost value (CostPrice) and the object that owns it.
namespace ArosCore.Interfaces.Costs
{
    public interface ICostPrice
    {
        object Parent { get; }
    }
}
