/*
 * Works on estimate prices through the shared calculator. It runs full or reason-specific
 * recalculations and recalculations from a price's resources. It lists the charges and indexes
 * that the calculator reports as applied. It also builds cost ending lines for a price or a
 * resource. The ending-line builders read one field from a total and then re-read it per resource
 * by changing the line id on one shared line-info object.
 */
using System.Runtime.CompilerServices;
using ArosCore.Classes.Calc;
using ArosCore.Classes.Costs;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Fields;
using static ArosCore.Interfaces.Records.IEstimateCharge;
using static ArosCore.Interfaces.Records.IEstimatePrice;
using static ArosCore.Interfaces.Records.IEstimateParentCharge;
using static braleRen.EstimateCalculator.IRecalcer;
using static ServerAssembly.GetAssembleData;
using static BriveTix.Recalcer;
using braleRen.EstimateCalculator;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using ArosCore.Classes;

namespace BriveTix
{
    public static class PriceRecalcer
    {
        public enum RecalcPriceReason
        {
            Full,
            QuantityChanged,
            FormulaChanged,
            CostUnit,
            UseIndexesChanged,
            ResourcesChanged,
            IndexesChanged,
            RisesInWintersChanged,
            TakedownsChanged,
            ChargesChanged,
            EndingsChanged,
            IsCommentedChanged,
        }

        /// <summary>
        /// Sends the calculator the calc source, the price's own use-indexes setting and the
        /// reason, so the calculator can see which kind of change started the recalculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimatePrice price, RecalcPriceReason reason = RecalcPriceReason.Full)
        {
            EstimateCalculator.Recalcer_RecalcPrice(price.EstimateCalcSource(), price.GetUseIndexes(), reason);
        }

        /// <summary>
        /// Selects which single part the recalculation from resources covers; Full selects none of
        /// the three parts.
        /// </summary>
        public enum RecalcFromResourcesMode
        {
            Full,
            /// <summary>
            /// For quantity municipal construction salary recalce
            /// </summary>
            Salary,
            /// <summary>
            /// For quantity municipal construction machine recalce
            /// </summary>
            Machine,
            /// <summary>
            /// For quantity municipal construction materials recalce
            /// </summary>
            Materials
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RecalcFromResources(this IEstimatePrice price, RecalcFromResourcesMode mode = RecalcFromResourcesMode.Full)
        {
            // The mode becomes three flags, at most one of them true. Machine gives false, true,
            // false, and Full gives all false.
            EstimateCalculator.Recalcer_RecalcPriceFromResources(price.EstimateCalcSource(),
                mode == RecalcFromResourcesMode.Salary,
                mode == RecalcFromResourcesMode.Machine,
                mode == RecalcFromResourcesMode.Materials);
        }


        #region Снятия

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IEstimateCharge> GetChargesApplied(this IEstimatePrice price)
        {
            return price.Charges.Select(i => i.EstimateCalcSource()).Select(i =>
            {
                var appliedCalc = EstimateCalculator.GetEstimateChargeAppliedCalc(i);
                return appliedCalc == null ? null : new EstimateCharge(appliedCalc);
            }).Where(i => i != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IEstimateCharge> GetChargesApplied(this IPrice price)
        {
            // Same as the overload above, except the charges come from the price's calc source.
            // Each item is therefore already a calc source and goes straight to the calculator.
            return price.EstimateCalcSource().Charges.Select(i =>
            {
                var appliedCalc = EstimateCalculator.GetEstimateChargeAppliedCalc(i);
                return appliedCalc == null ? null : new EstimateCharge(appliedCalc);
            }).Where(i => i != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IFactor> GetRiseInWintersApplied(this IEstimatePrice price)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IEstimateIndex> GetIndexesApplied(this IEstimatePrice price)
        {
            // The calculator hands back the applied index's calc source (null when it does not
            // apply); its record is the index. Evaluated lazily on each enumeration.
            return price.Indexes.Select(i => i.EstimateCalcSource()).Select(i =>
                EstimateCalculator.GetEstimateIndexAppliedCalc(i)?.Record as IEstimateIndex).Where(i => i != null);
        }


        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IIndex AggregateIndexes(this IEstimatePrice price)
        {
            return null;
        }

        #region CostPrice


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICostPrice GetMergedCostPriceSumTotalWithMainResources(this ICostPriceSum costPriceSum)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICostSum GetCostPriceSumByCostLevelWithMainResources(this IEstimatePrice price)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICostPriceByCostLevel GetMergedCostPriceSumByCostLevelWithMainResources(
            this ICostPriceSumByCostLevel costPriceSum)
        {
            return null;
        }

        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICostSumInLevel GetMergedCostSum(this ICostSum costSum)
        {
            return null;
        }


        /// <summary>
        /// Gets the price-line info, points its Field at PriceField and reads that line from
        /// CostTotal. It then clones the line over the main resources. For each resource, the
        /// callback writes the resource's MainId into the same captured _lineInfo and reads the
        /// field again, so LineId is left at the last resource visited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILineInfo GetCostEndingLine(IEstimatePrice price, ILineInfo lineInfo)
        {
            var _lineInfo = lineInfo.PriceLineInfo();
            _lineInfo.Field = _lineInfo.PriceField;
            var endingLine = price.CostTotal.Field(_lineInfo);

            endingLine = endingLine.CloneEstimateEndingLineWithApplaingResources(price.CostTotal.MainResources, i =>
            {
                _lineInfo.LineId = i.MainId;
                return price.CostTotal.Field(_lineInfo);
            });

            return new EstimateEndingLineInfo(endingLine);
        }


        /// <summary>
        /// Same steps as the price overload, but it reads PriceTotal and walks
        /// PriceDetails.PriceResources, using each one's ResourceId as the line id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILineInfo GetCostEndingLine(IEstimateResource resource, ILineInfo lineInfo)
        {
            var _lineInfo = lineInfo.PriceLineInfo();
            _lineInfo.Field = _lineInfo.PriceField;
            var endingLine = resource.PriceTotal.Field(_lineInfo);

            endingLine = endingLine.CloneEstimateEndingLineWithApplaingResources(resource.PriceTotal.PriceDetails.PriceResources, i =>
            {
                _lineInfo.LineId = i.ResourceId;
                return resource.PriceTotal.Field(_lineInfo);
            });

            return new EstimateEndingLineInfo(endingLine);
        }
    }
}
