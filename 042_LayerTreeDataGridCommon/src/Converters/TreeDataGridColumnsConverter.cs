/*
 * Filters a sequence of layer columns down to those whose ColumnType equals the type passed as the
 * second bound value. It returns null when fewer than two values arrive or either value has the
 * wrong type.
 */
using MellaTix.Column;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using TreeDataGridCommon.Columns;
using Logger.Interfaces;

namespace LayerTreeDataGridCommon.Converters
{
    /// <summary>
    /// Converter for showing the correct Layer columns from ViewModel
    /// </summary>
    internal class TreeDataGridColumnsConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //selected type
            if (values is null || values.Length < 2 || !(values[1] is EnumLayerColumnType colType) || !(values[0] is IEnumerable<IVM_LayerColumn> source))
            {
                return null;
            }

            // Items keep their source order. For example, a type of Column keeps only the Column
            // entries, and every call returns a new list.
            List<IVM_LayerColumn> columns = source.Where(item => item.ColumnType == colType).ToList();
            return columns;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
