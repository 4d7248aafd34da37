/*
 * Provides the menu variant of the price captions. Its fix caption is limited to resources, while
 * its unfix caption is identical to the one in CostFixableToStringConverter.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool?), typeof(string))]
    public class CostFixableToMenuStringConverter : OneWayBooleanToStringConverter
    {
        public const string Fixed = "Фиксировать цену (только ресурсы)";
        public const string Unfixed = "Снять фиксацию цены";

        public CostFixableToMenuStringConverter()
            : base(Fixed, Unfixed, Fixed)
        {
        }
    }
}
