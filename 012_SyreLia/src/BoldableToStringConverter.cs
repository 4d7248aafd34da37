/*
 * Declares the converter for the bold state. It only passes its captions (true: the row can be made
 * bold) to OneWayBooleanToStringConverter, which does the conversion.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class BoldableToStringConverter : OneWayBooleanToStringConverter
    {
        public BoldableToStringConverter()
            : base("Выделить жирным", "Снять выделение жирным", "Выделить жирным")
        {
        }
    }
}
