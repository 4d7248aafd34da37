/*
 * Supplies a command's tooltip from a bool, so a hint appears only while the command is
 * unavailable.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Codificator13.View
{
    internal class CommandToolTipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed false yields the hint; true, null or any non-bool value give an empty
            // tooltip.
            if (value is bool && !(bool) value)
                return "Выделите объект и укажите переходящие  свойства";
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
