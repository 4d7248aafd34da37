/*
 * Declares the converter for the bold state. It adds no members of its own and takes all of its
 * behavior from OneWayBooleanToStringConverter.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class BoldableToStringConverter : OneWayBooleanToStringConverter
    {
    }
}
