/*
 * Recalculates an estimate ending line by handing its calc source to the shared calculator's
 * ending-line routine, with no logic of its own.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using static ServerAssembly.GetAssembleData;
using braleRen.EstimateCalculator;

namespace BriveTix
{
    public static class EndingLineRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateEndingLine ending)
        {
            EstimateCalculator.Recalcer_RecalcEndingLine(ending.EstimateCalcSource());
        }
    }
}
