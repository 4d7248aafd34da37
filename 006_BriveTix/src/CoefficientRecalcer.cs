/*
 * Recalculates an estimate charge through the shared estimate calculator. It passes the charge's
 * calc source together with a price recalculation reason taken from the charge's flags. That
 * mapping is private and only picks between the ChargesChanged and Full price reasons.
 */
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using static ArosCore.Interfaces.Records.IEstimateCharge;
using static ArosCore.Interfaces.Records.IEstimateParentCharge;
using static braleRen.EstimateCalculator.IRecalcer;
using static ServerAssembly.GetAssembleData;
using static BriveTix.Recalcer;
using braleRen.EstimateCalculator;
using ArosCore.Classes.Calc;
using ArosCore;
using ArosCore.Interfaces.Records.Resources;

namespace BriveTix
{
    public static class CoefficientRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateCharge charge)
        {
            EstimateCalculator.Recalcer_RecalcCharge(
                charge.EstimateCalcSource(),
                charge.ConvertToPriceReason());
        }

        /// <summary>
        /// Flags are checked in order: IsPriceReason, IsOceTotalReason and IsCostReason each give
        /// ChargesChanged. A charge with none of them set falls through to Full, so a charge whose
        /// only set flag is IsCostReason gives ChargesChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PriceRecalcer.RecalcPriceReason ConvertToPriceReason(this IEstimateCharge charge)
        {
            if (charge.IsPriceReason)
                return PriceRecalcer.RecalcPriceReason.ChargesChanged;

            if (charge.IsOceTotalReason)
                return PriceRecalcer.RecalcPriceReason.ChargesChanged;

            if (charge.IsCostReason)
                return PriceRecalcer.RecalcPriceReason.ChargesChanged;

            return PriceRecalcer.RecalcPriceReason.Full;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ResourceRecalcer.RecalcResourceReason ConvertToResourceReason(this IEstimateCharge charge)
        {
            if (charge.IsResourceQuantityReason)
                return ResourceRecalcer.RecalcResourceReason.ChargesChanged;

            if (charge.IsMachineWorkerResourceQuantityReason)
                return ResourceRecalcer.RecalcResourceReason.ChargesChanged;

            return ResourceRecalcer.RecalcResourceReason.Full;
        }
    }
}
