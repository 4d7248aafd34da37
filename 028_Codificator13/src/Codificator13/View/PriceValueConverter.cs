/*
 * Formats a price for display, replacing an empty price with one of two placeholder texts.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Codificator13.ViewModel;

namespace Codificator13.View
{
    class PriceValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var element = parameter as CVM_SimpleItem;
            // The converter parameter picks the placeholder. An empty price with no CVM_SimpleItem
            // parameter gets the first one, and an empty price with a CVM_SimpleItem gets the
            // second. Non-empty prices pass through as they are.
            if (string.IsNullOrEmpty((string)value) & (Equals(element, null)))
                return "< ЦЕНА НЕ ЗАДАНА >";
            if (string.IsNullOrEmpty((string)value))
                return "< НЕ ВЫВОДИТСЯ В СМЕТУ >";
            return value;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

    }
}
