// Stands in for the missing ArosCore library (the estimate model): a cost value (OceCost).
namespace ArosCore.Interfaces.Costs
{
    public interface IOceCost
    {
    }
}
