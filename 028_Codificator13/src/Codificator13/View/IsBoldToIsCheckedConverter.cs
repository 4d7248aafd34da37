/*
 * The value is returned unchanged in both Convert and ConvertBack, ignoring target type, parameter
 * and culture, so it reaches either side exactly as bound.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Codificator13.View
{
    internal class IsBoldToIsCheckedConverter
    : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
