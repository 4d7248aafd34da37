/*
 * Declares the converter for the mark state. It adds no members and takes all of its behavior from
 * OneWayBooleanToStringConverter.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class MarkableToStringConverter : OneWayBooleanToStringConverter
    {
    }
}
