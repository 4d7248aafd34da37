/*
 * Recalculates estimate resources through the shared calculator and lists the charges and indexes
 * the calculator reports as applied. It also applies a typed quantity formula to a resource and
 * passes quantities on to its main resources, choosing the target property from the resource types
 * involved. Quantity text goes through the formula evaluator, and the original text is kept
 * whenever evaluation fails.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using ArosCore.Classes.Calc;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using static ArosCore.Classes.Calc.EstimateChargeCalcSource;
using static ArosCore.Classes.Calc.EstimateIndexCalcSource;
using static braleRen.EstimateCalculator.IRecalcer;
using static ServerAssembly.GetAssembleData;
using static BriveTix.Recalcer;
using BriveTix.Formula;

using braleRen.EstimateCalculator;
using ArosCore.Classes;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces;

namespace BriveTix
{
    public static class ResourceRecalcer
    {
        public enum RecalcResourceReason
        {
            Full,
            QuantityChanged,
            ParentedQuantityChanged,
            CostUnit,
            CostUnitFormula,
            IndexesChanged,
            ResourcesChanged,
            RisesInWintersChanged,
            TakedownsChanged,
            ChargesChanged,
            EndingsChanged,
            IsCommentedChanged,
        }

        /// <summary>
        /// Passes the calculator the calc source, the resource's use-indexes setting and the reason
        /// for the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateResource resource, RecalcResourceReason reason = RecalcResourceReason.Full)
        {
            EstimateCalculator.Recalcer_RecalcResource(
                resource.EstimateCalcSource(),
                resource.GetUseIndexes(),
                reason);
        }

        #region Снятия

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IEstimateCharge> GetChargesApplied(this IEstimateResource resource)
        {
            // Deferred query: each charge's calc source is checked by the calculator, and applied
            // results are wrapped in EstimateCharge. Charges with a null result are skipped.
            return resource.Charges.Select(i => i.EstimateCalcSource()).Select(i =>
            {
                var appliedCalc = EstimateCalculator.GetEstimateChargeAppliedCalc(i);
                return appliedCalc == null ? null : new EstimateCharge(appliedCalc);
            }).Where(i => i != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IEstimateIndex> GetIndexesApplied(this IEstimateResource resource)
        {
            // The applied calc source's record is the index; an index that does not apply is
            // filtered out.
            return resource.Indexes.Select(i => i.EstimateCalcSource()).Select(i =>
                EstimateCalculator.GetEstimateIndexAppliedCalc(i)?.Record as IEstimateIndex).Where(i => i != null);
        }


        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IIndex AggregateIndexes(this IEstimateResource resource)
        {
            return null;
        }



        /// <summary>
        /// Quantity gets the evaluated output text, or the original text if evaluation fails. A
        /// container resource may then pass each main resource's own quantity on through
        /// ApplayQuantityByType. If the clause attribute is non-null, this happens only when the
        /// IsEndsWith check is false. Otherwise it happens only when the name does not end with
        /// ExpendProductClause. OnPriceChanged is raised in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ApplayFreestandingQuantity(this IEstimateResource resource, string formula)
        {
            double value;

            resource.Quantity = formula.CalcFormula(out value);

            if (resource.ResourceType.IsContainer())
                if (resource.ClauseRef.Attribute != null ? !ClauseAttributes.ContainerClause.IsEndsWith(resource.ClauseRef.Attribute, ClauseAttributes.ExpendProductClause) : !resource.Name.EndsWith(ClauseAttributes.ExpendProductClause))
                    foreach (var item in resource.MainResources)
                        item.ApplayQuantityByType(resource, item.Quantity);

            resource.OnPriceChanged();
        }

        /// <summary>
        /// Machinery, Equipment and Material main resources count as main, so the overload below
        /// leaves them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ApplayQuantityByType(this IEstimateMainResource mainResource, IEstimateRecord place, string formula)
        {
            mainResource.ApplayQuantityByType(mainResource.ResourceType == ResourceType.Machinery 
                || mainResource.ResourceType == ResourceType.Equipment 
                || mainResource.ResourceType == ResourceType.Material, place, formula);
        }
        
        /// <summary>
        /// Only non-main resources whose parent is an IEstimateResource are changed. Under a
        /// Machinery or Labor parent the formula goes to ParentedQt, and under a container parent
        /// it goes to Quantity. For example, a Labor main resource under a Machinery parent gets
        /// ParentedQt set to the formula.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ApplayQuantityByType(this IEstimateMainResource mainResource, bool isMain, IEstimateRecord parent, string formula)
        {
            if (isMain)
                return;

            var parentResource = parent as IEstimateResource;
            if (parentResource != null)
            {
                if (parentResource.ResourceType == ResourceType.Machinery)
                {
                    mainResource.ParentedQt = formula;
                }
                else if (parentResource.ResourceType == ResourceType.Labor)
                {
                    mainResource.ParentedQt = formula;
                }
                else if (parentResource.ResourceType.IsContainer())
                {
                    mainResource.Quantity = formula;
                }
            }



        }

        #region Cost uint

        /// <summary>
        /// Resolves the resource's ParentedQuantity() and passes it to the overload below, which
        /// returns it as the cost-unit quantity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetCostUnitQuantity(this IEstimateResource resource, double priceQuantity)
        {
            return GetCostUnitQuantity(resource.ParentedQuantity(), priceQuantity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetCostUnitQuantity(double parentedQuantity, double priceQuantity)
        {
            return parentedQuantity;
        }

        #endregion

        /// <summary>
        /// value starts at 0. Error results return the input unchanged. A Formula
        /// result sets value to Rezult and returns the output formula. Any other result is parsed with
        /// the invariant culture, because OutputFormula uses a dot as the decimal separator. Any
        /// exception also returns the original text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CalcFormula(this string quantity, out double value)
        {
            value = 0;
            try
            {
                var formulaResult = quantity.CalcFormula();

                if (formulaResult.Type == FormulaType.Error)
                    return quantity;

                if (formulaResult.Type == FormulaType.Formula)
                {
                    value = formulaResult.Rezult;
                    return formulaResult.OutputFormula;
                }
                
                value = double.Parse(formulaResult.OutputFormula, CultureInfo.InvariantCulture);
                return formulaResult.OutputFormula;
            }
            catch
            {
            }
            return quantity;
        }
    }
}
