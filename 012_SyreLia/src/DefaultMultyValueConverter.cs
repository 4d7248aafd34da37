/*
 * Declares a multi-binding converter with internal visibility, so only code and XAML in this
 * assembly can use it. Convert receives one value for each child binding, and ConvertBack must
 * return one value for each target type. This one hands the values on as they are: Convert gives a
 * copy of the array (for example as one command parameter), ConvertBack gives the array back.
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
            return values.Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)

        {
            return value as object[];
        }
    }
}
