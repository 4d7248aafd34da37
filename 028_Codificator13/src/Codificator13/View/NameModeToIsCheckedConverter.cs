/*
 * Decides whether a name-mode menu item is checked by comparing the bound mode's text with the
 * item kind passed as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Codificator13.Properties;

namespace Codificator13.View
{
    internal class NameModeToIsCheckedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With parameter Codes, both DefaultCodes and personal count as checked; with any
            // other parameter, only Names is checked. A null parameter or value throws in
            // ToString.
            if (parameter.ToString() == "Codes")
            {
                if ((value.ToString() == "DefaultCodes") || (value.ToString() == "personal"))
                    return true;
                return false;
            }
            if (value.ToString() == "Names")
                return true;
            return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

    }
}
