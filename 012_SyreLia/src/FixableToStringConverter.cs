/*
 * Declares the row-level counterpart of the price captions. It supplies the texts for fixing and
 * unfixing a whole row over a plain boolean state.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class FixableToStringConverter : OneWayBooleanToStringConverter
    {
        public const string Fixed = "Фиксировать строку";
        public const string Unfixed = "Снять фиксацию строки";

        public FixableToStringConverter()
            : base(Fixed, Unfixed, Fixed)
        {
        }
    }
}
