/*
 * Offers three recalculations of a local estimate through the shared calculator: a general
 * recalculation, a recalculation of the one local estimate to prices, and a recalculation of its
 * OceTotal. Each call sends the calculator only the estimate's calc source.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using static ServerAssembly.GetAssembleData;

namespace BriveTix
{
    public static class LocalEstimateRecalcer
    {
        public enum RecalcLocalEstimateReason
        {
            Full,
            SectionsChanged,
            IndexesChanged,
            RisesInWintersChanged,
            ChargesChanged,
            EndingsChanged,
            CostLevelChanged,
            MethodChanged
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateLocal estimate, RecalcLocalEstimateReason reason = RecalcLocalEstimateReason.Full)
        {
            EstimateCalculator.Recalcer_RecalcLocalEstimate(estimate.EstimateCalcSource());
        }


        /// <summary>
        /// Calls the calculator's one-local-to-prices routine for this estimate's calc source only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RecalcToCurrentPrice(this IEstimateLocal estimate)
        {
            EstimateCalculator.Recalcer_RecalculateOneLocalToPrices(estimate.EstimateCalcSource());
        }

        /// <summary>
        /// Calls the calculator's OceTotal routine on this estimate's calc source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RecalcOceTotal(this IEstimateLocal estimate)
        {
            EstimateCalculator.Recalcer_RecalculateOceTotal(estimate.EstimateCalcSource());
        }
    }
}
