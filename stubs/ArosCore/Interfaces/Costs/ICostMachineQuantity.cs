// Stands in for the missing ArosCore library (the estimate model): a cost value (CostMachineQuantity).
namespace ArosCore.Interfaces.Costs
{
    public interface ICostMachineQuantity
    {
    }
}
