// Stands in for the missing ArosCore library (the estimate model): a charge as the calculator found it applied: the charge's id and reasons.
using ArosCore.Classes.Calc;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public class EstimateCharge : EstimateRecord, IEstimateCharge
    {
        public EstimateCharge(EstimateChargeCalcSource calc)
        {
            Calc = calc;
            Id = calc.Charge.Id;
            VolumeTableId = calc.Charge.VolumeTableId;
        }

        public EstimateChargeCalcSource Calc { get; }

        public bool IsPriceReason => Calc.Charge.IsPriceReason;

        public bool IsOceTotalReason => Calc.Charge.IsOceTotalReason;

        public bool IsCostReason => Calc.Charge.IsCostReason;

        public bool IsResourceQuantityReason => Calc.Charge.IsResourceQuantityReason;

        public bool IsMachineWorkerResourceQuantityReason => Calc.Charge.IsMachineWorkerResourceQuantityReason;
    }
}
