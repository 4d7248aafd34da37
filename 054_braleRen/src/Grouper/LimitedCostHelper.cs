/*
 * Extension helpers for the limited-cost grouping: a cached list of ending-line types,
 * tolerance-based zero tests for costs and ending lines, and conversions between factor objects
 * and plain double arrays. Arrays are built in one fixed field order, from the salaries through
 * direct cost, and the LimitedCostPercent and LimitedCostFactor adapters read them back by
 * (int)EnumFields. The clone helpers make independent copies where arrays would otherwise be
 * shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using braleRen.EstimateCalculator;
using static braleRen.EstimateCalculator.Ext.Factor;
using braleRen.Grouper.Configuration;

namespace braleRen.Grouper
{
    internal static class LimitedCostHelper
    {
        private static EnumEndingLineType[] s_EndingLineTypeArray;

        internal static EnumEndingLineType[] EndingLineTypeArray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Filled on first use; with no lock, two threads may both fill it, with equal
                // results. Callers share this one array, so writing to it changes it for everyone.
                return s_EndingLineTypeArray ?? (s_EndingLineTypeArray = (EnumEndingLineType[])Enum.GetValues(typeof(EnumEndingLineType)));
            }
        }

        /// <summary>
        /// Zero means within CommonSettings.D of 0; the overloads below build on this test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZero(this double value) { return Math.Abs(value) < CommonSettings.D; }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a null cost value counts as zero; otherwise both
        /// Value and WorkValue must be near zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZero(this ICostValue value) { return value.IsNull || value.Value.IsZero() && value.WorkValue.IsZero(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZero(this ICost value) { return value.SalaryWorking.IsZero() && value.SalaryMachinist.IsZero() && value.Machine.IsZero() && value.Equipment.IsZero() && value.MainMaterial.IsZero() && value.Material.IsZero() && value.Transporation.IsZero() && value.DirectCost.IsZero(); }
        /// <summary>
        /// Zero if LineType or Sector is null or 0, or if the owner's cost filtered to those two
        /// keys is zero; the filter runs before the key check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZero(this ICostEndingLine value) { var f = new[] { value.LineType, value.Sector }; return value.Owner.Filter(f.Contains).Cost.IsZero() || f.Any(it => it.GetValueOrDefault(0) == 0); }
        /// <summary>
        /// Zero only when both the recalculated and the reserve amounts are zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZero(this ICostSumEndingLine value) { return value.Recalc.IsZero() && value.Reserve.IsZero(); }

        /// <summary>
        /// An existing array is returned as is, not copied, so writes to the result reach the
        /// source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[] ToArray(this IEnumerable<double> factorItem)
        {
            return factorItem is double[] ? factorItem as double[] : Enumerable.ToArray(factorItem);
        }

        #region double[] ToArray

        /// <summary>
        /// One row per field in the fixed order; rows may be the factor's own arrays.
        /// LimitedCostFactor reads rows by (int)EnumFields, so the two agree only while EnumFields
        /// numbers its members in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[][] ToArray(this IMultiFactor factor)
        {
            var items = new[]
            {
                factor.Salary_Working.ToArray(),
                factor.Salary_Machinist.ToArray(),
                factor.Machine.ToArray(),
                factor.Equipment.ToArray(),
                factor.MainMaterial.ToArray(),
                factor.Material.ToArray(),
                factor.Transportation.ToArray(),
                factor.DirectCost.ToArray(),
            };

            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[] ToArray(this IFactor factor)
        {
            var items = new[]
            {
                factor.FactorByField(it => it.Salary_Working,       EnumFields.FactorTemplate_Salary_Working),
                factor.FactorByField(it => it.Salary_Machinist,     EnumFields.FactorTemplate_Salary_Machinist),
                factor.FactorByField(it => it.Machine,              EnumFields.FactorTemplate_Machine),
                factor.FactorByField(it => it.Equipment,            EnumFields.FactorTemplate_Equipment),
                factor.FactorByField(it => it.MainMaterial,         EnumFields.FactorTemplate_MainMaterial),
                factor.FactorByField(it => it.Material,             EnumFields.FactorTemplate_Material),
                factor.FactorByField(it => it.Transportation,       EnumFields.FactorTemplate_Transportation),
                factor.FactorByField(it => it.DirectCost,           EnumFields.FactorTemplate_DirectCost),// НЕ УКАЗЫВАЕТСЯ ДЛЯ НОУ
            };

            return items;
        }

        /// <summary>
        /// Builds a row with factor/100 in the given field's slot and 0 in every other slot; a null
        /// factor counts as 0. Example: 15 for Machine gives 0.15 in the Machine slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[] PercentToArray(this double? factor, EnumFields field)
        {
            var items = EnumHelper.FillArray(it => (it == field) ? (factor.GetValueOrDefault(0) / 100) : 0);
            return items;
        }

        /// <summary>
        /// Builds each field its own PercentToArray row, so the result is diagonal: row k holds
        /// factor/100 at position k. Example: 20 gives 0.2 on the diagonal and 0 elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[][] FactorToArray(this double? factor, EnumFields field)
        {
            var items = EnumHelper.FillArray(it => (double[])PercentToArray(factor, it).Clone());
            return items;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[] CloneArray(this double[] array)
        {
            return (double[])array.Clone();
        }

        /// <summary>
        /// Copies the outer array and then each row, so edits to the copy never reach the source
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double[][] CloneArray(this double[][] array)
        {
            double[][] result = (double[][])array.Clone();
            for (int index = 0; index < result.Length; ++index)
                result[index] = result[index].CloneArray();
            return result;
        }
    }
}
