// Stands in for the missing ArosCore library (the estimate model): a cost value (CostFormula).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostFormula
    {
    }
}
