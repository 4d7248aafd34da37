// Stands in for the missing ArosCore library (the estimate model): a cost value (CostMachine).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostMachine
    {
    }
}
