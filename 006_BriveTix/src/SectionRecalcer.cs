/*
 * Recalculates an estimate section by passing its calc source to the shared calculator's section
 * routine. The reason value that callers supply is not sent to the calculator.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using static ServerAssembly.GetAssembleData;
using braleRen.EstimateCalculator;

namespace BriveTix
{
    public static class SectionRecalcer
    {
        public enum RecalcSectionReason
        {
            Full,
            IndexesChanged,
            ChargesChanged,
            EndingsChanged,
            TopLinesChanged,
            IsCommentedChanged
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateSection section, RecalcSectionReason reason = RecalcSectionReason.Full)
        {
            EstimateCalculator.Recalcer_RecalcSection(section.EstimateCalcSource());
        }
    }
}
