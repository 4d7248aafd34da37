// Stands in for the missing ArosCore library (the estimate model): a cost value (CostSumInLevel) and the object that owns it.
namespace ArosCore.Interfaces.Costs
{
    public interface ICostSumInLevel
    {
        object Parent { get; }
    }
}
