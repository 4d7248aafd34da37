/*
 * Recalculates an estimate ending by passing its calc source to the shared calculator's ending
 * routine; nothing else happens here.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using static ServerAssembly.GetAssembleData;

namespace BriveTix
{
    public static class EndingRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateEnding ending)
        {
            EstimateCalculator.Recalcer_RecalcEnding(ending.EstimateCalcSource());
        }
    }
}
