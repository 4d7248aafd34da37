/*
 * Gives cells the shared Stl01_TextStyle1 style from xArosLib when the mode in values[0] is Codes.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Codificator13.Model;
using Styles = xArosLib.Styles;

namespace Codificator13.View
{
    internal class NameModeToStyleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((CodMode)values[0] == CodMode.Codes)
                    return Styles.Stl01_TextStyle1;
            // In every other mode, null is returned, so the element keeps its default style.
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }


    }
}
