/*
 * Declares the converter for the comment state. It only passes its captions (true: the row can be
 * commented) to OneWayBooleanToStringConverter, which does the conversion.
 */
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class CommentableToStringConverter : OneWayBooleanToStringConverter
    {
        public CommentableToStringConverter()
            : base("Комментировать", "Раскомментировать", "Комментировать")
        {
        }
    }
}
