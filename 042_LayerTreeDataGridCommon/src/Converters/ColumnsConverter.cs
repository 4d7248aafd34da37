/*
 * A single-value version of the column filter: it keeps the columns whose ColumnType is Column, in
 * source order, and returns null for any value that is not a sequence of layer columns.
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
    /// Converter für anzuzeigende Layer Columns
    /// </summary>
    internal class ColumnsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value is IEnumerable<IVM_LayerColumn>)
            {
                // The result is a new list, so changes to the source collection appear only when
                // the binding converts again.
                List<IVM_LayerColumn> columns = ((IEnumerable<IVM_LayerColumn>)value).Where(c => c.ColumnType == EnumLayerColumnType.Column).ToList();
                return columns;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

    }

}
