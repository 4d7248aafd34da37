/*
 * Maps three bound values to a cell merge mark. The merged-left and merged-right flags win first;
 * after that a string value selects merge or no-merge, and every other input yields one shared
 * placeholder object.
 */
using Caltabex4.CommonUtils.Globals;
using MellaTix.Column;
using System;
using System.Windows.Data;

using Logger.Interfaces;

namespace LayerTreeDataGridCommon.Converters
{
    /// <summary>
    /// Converter für Input für auszugebene Formatierungen bei TreeDataGrid
    /// </summary>
    internal class TreeDataGridCellHorizontalMergeValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// A single shared instance returned for every input that matches no case.
        /// </summary>
        private static readonly object DefaultValue = new object();

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values is null || values.Length < 3)
            {
                return DefaultValue;
            }
            // The checks run in order, so when both flags are true the left flag wins. For
            // example, (true, true, any) gives Merged_Left, and (false, true, any) gives
            // Merged_Right.
            if (values[0] is bool leftIsMerged && leftIsMerged == true)
            {
                return Globals.CellStyleMarkInRow.Merged_Left;
            }
            else if (values[1] is bool rightIsMerged && rightIsMerged == true)
            {
                return Globals.CellStyleMarkInRow.Merged_Right;
            }
            else if (values[2] is string input)
            {
                // Only the two Globals marker strings match; any other string returns
                // DefaultValue.
                switch (input)
                {
                    case Globals.ValueHorizontalMerge: return Globals.CellStyleMarkInRow.Merge;
                    case Globals.ValueNoHorizontalMerge: return Globals.CellStyleMarkInRow.No_Merge;
                    default: return DefaultValue;
                }
            }
            else
            {
                return DefaultValue;
            }
        }

        /// <summary>
        /// The converter is one-way only, and ConvertBack always returns null.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
