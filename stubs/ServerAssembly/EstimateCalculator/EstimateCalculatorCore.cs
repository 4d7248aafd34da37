// Stands in for the missing ServerAssembly library: the estimate calculator. Its arithmetic (the
// product's core maths) is not in the repository, so this is a plain stand-in: a recalculation
// changes nothing, no charge or index is found applied, and a formula function is an error.
using System;
using ArosCore.Classes.Calc;
using braleRen.EstimateCalculator;

namespace ServerAssembly.EstimateCalculator
{
    public class EstimateCalculatorCore : IRecalcer, ICore
    {
        public void Recalcer_RecalcResource(EstimateCalcSource resource, bool useIndexes, Enum reason) { }

        public void Recalcer_RecalcPrice(EstimatePriceCalcSource price, bool useIndexes, Enum reason) { }

        public void Recalcer_RecalcPriceFromResources(EstimatePriceCalcSource price, bool salary, bool machine, bool materials) { }

        public void Recalcer_RecalcCharge(EstimateChargeCalcSource charge, Enum priceReason) { }

        public void Recalcer_RecalcLocalEstimate(EstimateCalcSource estimate) { }

        public void Recalcer_RecalculateOneLocalToPrices(EstimateCalcSource estimate) { }

        public void Recalcer_RecalculateOceTotal(EstimateCalcSource estimate) { }

        public void Recalcer_RecalcSection(EstimateCalcSource section) { }

        public void Recalcer_RecalcIndex(EstimateCalcSource index) { }

        public void Recalcer_RecalcEnding(EstimateCalcSource ending) { }

        public void Recalcer_RecalcEndingLine(EstimateCalcSource endingLine) { }

        public EstimateChargeCalcSource GetEstimateChargeAppliedCalc(EstimateChargeCalcSource charge) => null;

        public EstimateIndexCalcSource GetEstimateIndexAppliedCalc(EstimateIndexCalcSource index) => null;

        public double CalculateFormula(string func, string[] vars, out bool error, out int cSum)
        {
            error = true;
            cSum = 0;
            return 0;
        }
    }
}
