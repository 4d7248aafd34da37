// Stands in for the missing ArosCore library (the estimate model): money values as text.
using System.Globalization;

namespace ArosCore.Interfaces.Costs
{
    public static class MoneyExtensions
    {
        /// <summary>
        /// The value in the current culture, without grouping and with at most ten decimals, so
        /// the noise of binary fractions (3.1400000000000001) is dropped.
        /// </summary>
        public static string ToMoneyString(this double value)
        {
            return value.ToString("0.##########", CultureInfo.CurrentCulture);
        }
    }
}
