// Stands in for the missing ArosCore library (the estimate model): what a charge hands the estimate calculator.
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Calc
{
    public class EstimateChargeCalcSource : EstimateCalcSource
    {
        public EstimateChargeCalcSource(IEstimateCharge charge) : base(charge)
        {
        }

        public IEstimateCharge Charge => (IEstimateCharge)Record;
    }
}
