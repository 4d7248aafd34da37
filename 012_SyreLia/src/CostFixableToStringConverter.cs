/*
 * Declares the converter for a nullable fixed-price state. It adds public caption constants for
 * the fix and unfix menu items and takes its conversion from the base class.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool?), typeof(string))]
    public class CostFixableToStringConverter : OneWayBooleanToStringConverter
    {
        public const string Fixed = "Фиксировать цену";
        public const string Unfixed = "Снять фиксацию цены";

        public CostFixableToStringConverter()
            : base(Fixed, Unfixed, Fixed)
        {
        }
    }
}
