using Caltabex4.CommonUtils.Globals;
using Caltabex4.CommonUtils.ObjectFinder;
using Caltabex4.CommonWpf.Command;
using Caltabex4.LV.Interfaces.Data.EntryFolder;
using MellaTix.Column;
using MellaTix.Elements.CaltabexDataGridRows;
using Json.Entry;
using Json.Entry.JsonDataGrid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Xceed.Wpf.DataGrid;
using Logger.Interfaces;

namespace LayerTreeDataGridCommon.Converters
{
    /// <summary>
    /// Converter which checks if the Column and the DataGridRow ist readonly...
    /// </summary>
    internal class ReadOlnyConverer : IMultiValueConverter
    {

        private static readonly string[] EnumNames = Enum.GetNames(typeof(EnumLayerColumnType)).OrderByDescending(i => i.Length).ToArray();

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values is null || values.Length < 2)
            {
                return true;
            }

            if (values[0] is IVM_LayerColumn column && values[1] is IJsonEntryBindingDataGridRow jsonEntryBindingDataGridRow)
            {
                if (GetEnumLayerColumnType((Xceed.Wpf.DataGrid.Column)column) is EnumLayerColumnType columnType)
                {
                    if (columnType == EnumLayerColumnType.Image)
                    {
                        DUObject obj = jsonEntryBindingDataGridRow.ITA1.FindDUObject(column.PropertyName);

                        return !jsonEntryBindingDataGridRow.ITA1.IsEditable(
                            obj, column.CustomProperty?.DynamicApiProperty,
                          column.CustomProperty != null, jsonEntryBindingDataGridRow.PreventEditSavedData);
                    }
                    else if (columnType == EnumLayerColumnType.ComboBoxDataTemplateEditable
                        || columnType == EnumLayerColumnType.ComboBoxDataTemplateSelect
                        || columnType == EnumLayerColumnType.EditableTextBox)
                    {
                        if (column.ValueComparer is not null)
                        {
                            bool comparerResult = column.ValueComparer(jsonEntryBindingDataGridRow);

                            DUObject obj = jsonEntryBindingDataGridRow.ITA1.FindDUObject(column.PropertyName);
#if DEBUG
                            TargetPropertyInfo targetPropInfo = new(obj, column.PropertyName);
                            LogFactory.Instance.Logger.Debug($"CustomProperty == null and HasCustomProperty == false and PropertyName == {column.PropertyName} and dou {targetPropInfo} and IsEditable == {jsonEntryBindingDataGridRow.ITA1.IsEditable(obj, column.CustomProperty?.DynamicApiProperty, column.CustomProperty != null, jsonEntryBindingDataGridRow.PreventEditSavedData)}");
#endif
                            return comparerResult || !jsonEntryBindingDataGridRow.ITA1.IsEditable(
                                obj, column.CustomProperty?.DynamicApiProperty,
                              column.CustomProperty != null, jsonEntryBindingDataGridRow.PreventEditSavedData);
                        }
                        else
                        {
                            DUObject obj = jsonEntryBindingDataGridRow.ITA1.FindDUObject(column.PropertyName);

                            return !jsonEntryBindingDataGridRow.ITA1.IsEditable(
                                obj, column.CustomProperty?.DynamicApiProperty,
                              column.CustomProperty != null, jsonEntryBindingDataGridRow.PreventEditSavedData);
                        }
                    }
                    return jsonEntryBindingDataGridRow.ReadOnly;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        private static EnumLayerColumnType? GetEnumLayerColumnType(Xceed.Wpf.DataGrid.Column column)
        {
            foreach (string enumName in EnumNames)
            {
                if (column.GetType().BaseType.Name.Contains(enumName))
                {
                    return (EnumLayerColumnType)Enum.Parse(typeof(EnumLayerColumnType), enumName);
                }
            }
            return null;
        }
    }
}
