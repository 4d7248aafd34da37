/*
 * Declares the converter for the comment state. It adds no members and takes all of its behavior
 * from OneWayBooleanToStringConverter.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class CommentableToStringConverter : OneWayBooleanToStringConverter
    {
    }
}
