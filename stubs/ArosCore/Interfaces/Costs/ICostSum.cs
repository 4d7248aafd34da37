// Stands in for the missing ArosCore library (the estimate model): a cost value (CostSum) and the object that owns it.
namespace ArosCore.Interfaces.Costs
{
    public interface ICostSum
    {
        object Parent { get; }
    }
}
