/*
 * Shows an element's code path, or a placeholder text for an element that has no parent.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Codificator13.ViewModel;

namespace Codificator13.View
{
    internal class ItemPathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be an IVM_ComplexityElement; root elements get the placeholder.
            // ConvertBack hands the value back unchanged.
            if (((IVM_ComplexityElement)value).Parent != null)
                return ((IVM_ComplexityElement)value).CodePath;
            return " Отсутствует";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

    }
}
