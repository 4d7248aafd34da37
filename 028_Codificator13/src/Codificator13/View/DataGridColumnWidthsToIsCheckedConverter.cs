/*
 * Checks a column's toggle when the saved ViewElementWidths setting holds an entry at that column
 * index.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Codificator13.Properties;

namespace Codificator13.View
{
    internal class DataGridColumnWidthsToIsCheckedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Entries are separated by single spaces: "120 80 200" has 3 entries, so index 2 gives
            // true and index 3 gives false.
            return Settings.Default.ViewElementWidths.Split(' ').GetLength(0) > (int) value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
