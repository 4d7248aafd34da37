/*
 * Implements the IValueConverter contract over an untyped value. It carries no ValueConversion
 * attribute, so designers and tooling get no declared source or target type for it.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace SyreLia
{
    public class MainViewTypeToCostLevelControlVisibilityConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return null;
        }
    }
}
