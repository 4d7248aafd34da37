/*
 * Picks the text shown in a cell: values[0] is a column name and values[1] is a DataRow, and the
 * row's string in that column is returned.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Data;
using Codificator13.Model;

namespace Codificator13.View
{
    internal class NameModeToNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if ((DataRow) values[1] != null)
                return ((DataRow) values[1]).Field<string>((string) values[0]);
            // With no row, the CodMode.FakeCodes enum value itself is returned, not a string.
            return CodMode.FakeCodes;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
