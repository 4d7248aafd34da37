/*
 * Declares a multi-binding converter with internal visibility, so only code and XAML in this
 * assembly can use it. Convert receives one value for each child binding, and ConvertBack must
 * return one value for each target type.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace SyreLia
{
    class DefaultMultyValueConverter : IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)

        {
            return null;
        }
    }
}
