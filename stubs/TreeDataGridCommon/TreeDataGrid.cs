// Stands in for the missing TreeDataGridCommon library: the tree grid control that
// LayerTreeDataGrid (042) derives from in XAML. It is a WPF DataGrid that shows its rows with the
// columns its column provider (013's ITreeDataGridColumnsProvider) gives, after the columns declared
// in markup. Each column's header (its name where it has no header text), width, visibility and
// read-only flag follow the column's view model, and the provider's frozen columns stay frozen. A
// cell shows the row's value at the column's BindingPath (the row itself where the path is empty),
// through the column's DisplayDataTemplate where it gives one, else as text; it is edited at
// BindingPathEditing, through the column's EditDataTemplate where it gives one, else in a text box.
// Sections are not folded: the rows are shown as the items source lists them.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MellaTix.Column;
using MellaTix.Columns;

namespace TreeDataGridCommon
{
    public class TreeDataGrid : DataGrid
    {
        public static readonly DependencyProperty ColumnsProviderProperty = DependencyProperty.Register(
            nameof(ColumnsProvider), typeof(ITreeDataGridColumnsProvider), typeof(TreeDataGrid),
            new PropertyMetadata(null, (d, e) => ((TreeDataGrid)d).SetColumns()));

        /// <summary>The columns made from the provider's, with the column view model of each.</summary>
        private readonly Dictionary<DataGridColumn, IVM_LayerColumn> _layerColumns = new Dictionary<DataGridColumn, IVM_LayerColumn>();

        public TreeDataGrid()
        {
            AutoGenerateColumns = false;
        }

        public ITreeDataGridColumnsProvider ColumnsProvider
        {
            get => (ITreeDataGridColumnsProvider)GetValue(ColumnsProviderProperty);
            set => SetValue(ColumnsProviderProperty, value);
        }

        private void SetColumns()
        {
            foreach (var column in _layerColumns.Keys)
                Columns.Remove(column);
            _layerColumns.Clear();
            var provider = ColumnsProvider;
            foreach (var layerColumn in provider?.Columns ?? new IVM_LayerColumn[0])
            {
                var column = new DataGridTemplateColumn
                {
                    CellTemplate = CellTemplate(layerColumn.BindingPath, layerColumn.DisplayDataTemplate as DataTemplate),
                    CellEditingTemplate = layerColumn.EditDataTemplate as DataTemplate ?? EditorTemplate(layerColumn.BindingPathEditing)
                };
                BindingOperations.SetBinding(column, DataGridColumn.HeaderProperty,
                    new Binding(nameof(IVM_LayerColumn.HeaderTextFormatted)) { Source = layerColumn, Mode = BindingMode.OneWay, TargetNullValue = layerColumn.Name });
                Bind(column, DataGridColumn.WidthProperty, layerColumn, nameof(IVM_LayerColumn.Width));
                Bind(column, DataGridColumn.MinWidthProperty, layerColumn, nameof(IVM_LayerColumn.MinWidth));
                Bind(column, DataGridColumn.MaxWidthProperty, layerColumn, nameof(IVM_LayerColumn.MaxWidth));
                Bind(column, DataGridColumn.CanUserResizeProperty, layerColumn, nameof(IVM_LayerColumn.CanResize));
                Bind(column, DataGridColumn.VisibilityProperty, layerColumn, nameof(IVM_LayerColumn.Visibility));
                Bind(column, DataGridColumn.IsReadOnlyProperty, layerColumn, nameof(IVM_LayerColumn.ReadOnly));
                _layerColumns.Add(column, layerColumn);
                Columns.Add(column);
            }
            FrozenColumnCount = Columns.Count - _layerColumns.Count + (provider?.FrozenColumnsCount ?? 0);
        }

        /// <summary>A cell of a provider's column is edited only where the row takes the value.</summary>
        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            if (_layerColumns.TryGetValue(e.Column, out var layerColumn)
                && !EditableCells.CanEdit(e.Row.Item, layerColumn.BindingPathEditing, layerColumn.IsReadOnly))
                e.Cancel = true;
            base.OnBeginningEdit(e);
        }

        private static void Bind(DataGridColumn column, DependencyProperty property, IVM_LayerColumn layerColumn, string path)
        {
            BindingOperations.SetBinding(column, property, new Binding(path) { Source = layerColumn, Mode = BindingMode.OneWay });
        }

        private static DataTemplate CellTemplate(string path, DataTemplate given)
        {
            var value = string.IsNullOrEmpty(path) ? new Binding() : new Binding(path);
            value.Mode = BindingMode.OneWay;
            FrameworkElementFactory cell;
            if (given != null)
            {
                cell = new FrameworkElementFactory(typeof(ContentPresenter));
                cell.SetBinding(ContentPresenter.ContentProperty, value);
                cell.SetValue(ContentPresenter.ContentTemplateProperty, given);
            }
            else
            {
                cell = new FrameworkElementFactory(typeof(TextBlock));
                cell.SetBinding(TextBlock.TextProperty, value);
            }
            var template = new DataTemplate { VisualTree = cell };
            template.Seal();
            return template;
        }

        private static DataTemplate EditorTemplate(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            var editor = new FrameworkElementFactory(typeof(TextBox));
            editor.SetBinding(TextBox.TextProperty, new Binding(path) { Mode = BindingMode.TwoWay });
            var template = new DataTemplate { VisualTree = editor };
            template.Seal();
            return template;
        }
    }
}
