// Stands in for the missing ArosCore library (the estimate model): a cost value (OceTotal).
namespace ArosCore.Interfaces.Costs
{
    public interface IOceTotal
    {
    }
}
