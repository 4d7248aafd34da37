// Stands in for the missing ArosCore library (the estimate model): a cost value (EstimateTotal).
namespace ArosCore.Interfaces.Costs
{
    public interface IEstimateTotal
    {
    }
}
