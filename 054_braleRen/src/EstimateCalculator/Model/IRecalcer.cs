// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the recalculations the estimate model's recalcers (006) call, the charges and indexes it finds
// applied, and the functions of quantity formulas.
using System;
using ArosCore.Classes.Calc;

namespace braleRen.EstimateCalculator
{
    public interface IRecalcer
    {
        void Recalcer_RecalcResource(EstimateCalcSource resource, bool useIndexes, Enum reason);

        void Recalcer_RecalcPrice(EstimatePriceCalcSource price, bool useIndexes, Enum reason);

        void Recalcer_RecalcPriceFromResources(EstimatePriceCalcSource price, bool salary, bool machine, bool materials);

        void Recalcer_RecalcCharge(EstimateChargeCalcSource charge, Enum priceReason);

        void Recalcer_RecalcLocalEstimate(EstimateCalcSource estimate);

        void Recalcer_RecalculateOneLocalToPrices(EstimateCalcSource estimate);

        void Recalcer_RecalculateOceTotal(EstimateCalcSource estimate);

        void Recalcer_RecalcSection(EstimateCalcSource section);

        void Recalcer_RecalcIndex(EstimateCalcSource index);

        void Recalcer_RecalcEnding(EstimateCalcSource ending);

        void Recalcer_RecalcEndingLine(EstimateCalcSource endingLine);

        /// <summary>The charge as applied, or null when it does not apply.</summary>
        EstimateChargeCalcSource GetEstimateChargeAppliedCalc(EstimateChargeCalcSource charge);

        /// <summary>The index as applied, or null when it does not apply.</summary>
        EstimateIndexCalcSource GetEstimateIndexAppliedCalc(EstimateIndexCalcSource index);

        /// <summary>The value of a formula function over its arguments.</summary>
        double CalculateFormula(string func, string[] vars, out bool error, out int cSum);
    }
}
