/*
 * Converts a bound Xceed column into its current ActualWidth, and returns 100 for null or any
 * other value. ConvertBack returns null.
 */
using System;
using System.Windows.Data;
using Logger.Interfaces;

namespace LayerTreeDataGridCommon.Converters
{
    /// <summary>
    /// Column Width Converter 
    /// </summary>
    internal class ColumnWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Xceed.Wpf.DataGrid.ColumnBase col)
            {
                // The width is read once per conversion, so the result tracks later resizing only
                // when the binding reevaluates.
                return col.ActualWidth;
            }
            return 100d;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
