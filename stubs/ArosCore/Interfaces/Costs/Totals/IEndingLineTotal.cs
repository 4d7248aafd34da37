// Stands in for the missing ArosCore library (the estimate model): a total (EndingLineTotal).
namespace ArosCore.Interfaces.Costs.Totals
{
    public interface IEndingLineTotal
    {
    }
}
