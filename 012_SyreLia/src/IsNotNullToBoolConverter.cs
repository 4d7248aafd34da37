/*
 * Declares a converter that reports whether a bound value is present. Its source type is object,
 * so it can sit on any binding, and its declared result is a bool suited to enabling or checking
 * elements. It does not convert back.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(object), typeof(bool))]
    public class IsNotNullToBoolConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            return value != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return Binding.DoNothing;
        }
    }
}
