// The part of the grouper (braleRen.Grouper) that is missing from the repository: one value per cost field, in the
// fixed field order (salaries through direct cost), and a factor's value of one field.
using System;
using System.Linq;
using braleRen.EstimateCalculator;
using static braleRen.EstimateCalculator.Ext.Factor;

namespace braleRen.Grouper
{
    internal static class EnumHelper
    {
        internal static T[] FillArray<T>(Func<EnumFields, T> value)
        {
            return fields_IFactor.Select(value).ToArray();
        }

        /// <summary>The factor's value of the field; a missing value counts as 0.</summary>
        internal static double FactorByField(this IFactor factor, Func<IFactor, double?> value, EnumFields field)
        {
            return value(factor).GetValueOrDefault(0);
        }
    }
}
