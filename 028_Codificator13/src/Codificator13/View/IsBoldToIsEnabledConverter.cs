/*
 * Turns a text-decoration value into an IsEnabled flag: any value other than the Strikethrough
 * decoration enables the element, and strikethrough disables it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Codificator13.View
{
    internal class IsBoldToIsEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (((TextDecorationCollection) value)!=(TextDecorations.Strikethrough))
                return true;
            return false;
        }

        /// <summary>
        /// One-way only; nothing is written back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
