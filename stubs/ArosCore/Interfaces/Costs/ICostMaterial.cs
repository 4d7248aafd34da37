// Stands in for the missing ArosCore library (the estimate model): a cost value (CostMaterial).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostMaterial
    {
    }
}
