// Stands in for the missing ArosCore library (the estimate model): what a price hands the estimate calculator, with the calc sources of its charges.
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Calc
{
    public class EstimatePriceCalcSource : EstimateCalcSource
    {
        public EstimatePriceCalcSource(IEstimatePrice price) : base(price)
        {
        }

        public IEnumerable<EstimateChargeCalcSource> Charges =>
            ((IEstimatePrice)Record).Charges.Select(i => new EstimateChargeCalcSource(i));
    }
}
