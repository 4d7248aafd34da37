/*
 * Recalculates an estimate index by sending its calc source to the shared calculator's index
 * routine, which does all of the work.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using braleRen.EstimateCalculator;
using static ServerAssembly.GetAssembleData;
using ArosCore.Classes.Calc;

namespace BriveTix
{
    public static class IndexRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateIndex index)
        {
            EstimateCalculator.Recalcer_RecalcIndex(index.EstimateCalcSource());
        }
    }
}
