// Stands in for the missing ArosCore library (the estimate model): a total (CostSumTotal).
namespace ArosCore.Interfaces.Costs.Totals
{
    public interface ICostSumTotal
    {
    }
}
