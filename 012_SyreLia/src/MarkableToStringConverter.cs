/*
 * Declares the converter for the mark state. It only passes its captions (true: the row can be
 * marked) to OneWayBooleanToStringConverter, which does the conversion.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class MarkableToStringConverter : OneWayBooleanToStringConverter
    {
        public MarkableToStringConverter()
            : base("Отметить", "Снять отметку", "Отметить")
        {
        }
    }
}
