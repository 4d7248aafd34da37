// Stands in for the missing ArosCore library (the estimate model): a charge as the record that may own charges sees it.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateParentCharge : IEstimateRecord
    {
    }
}
