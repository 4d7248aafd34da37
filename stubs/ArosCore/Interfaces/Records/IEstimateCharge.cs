// Stands in for the missing ArosCore library (the estimate model): a charge (overhead, coefficient) and the kinds of recalculation its change calls for.
namespace ArosCore.Interfaces.Records
{
    public interface IEstimateCharge : IEstimateParentCharge
    {
        bool IsPriceReason { get; }

        bool IsOceTotalReason { get; }

        bool IsCostReason { get; }

        bool IsResourceQuantityReason { get; }

        bool IsMachineWorkerResourceQuantityReason { get; }
    }
}
