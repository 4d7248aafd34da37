/*
 * Implements the grid controller, column-name lookup and serialization-client contracts over the
 * container's grid: focus and selection, the sorting by column, the name mode and the column
 * widths, which serialization saves and restores. A double click or Enter on a group's row opens
 * the group.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml.Serialization;
using Codificator13.ViewModel;
using xArosLib.Serialization;
using xArosLib.Wpf.DataGrid;
using xArosLib.Wpf.DragDrop;
using System.Windows.Markup;
using Codificator13.Properties;
using Codificator13.Services;

namespace Codificator13.View
{
    internal class DataGridCore : VisualCore, IDataGridCore, ISerializerClient, IKnowColumnNames
    {
        private DataGrid m_DataGrid;

        /// <summary>
        /// The core of the container's grid.
        /// </summary>
        public DataGridCore(Container container)
        {
            ContextObject = container;
            AttachGrid(container.grid);
        }

        protected override void OnDisposing()
        {
            DetachGrid();
        }

        #region ISerializerClient
        /// <summary>
        /// Reports the unassigned-version constant; the name mode and the widths mode are saved
        /// and restored.
        /// </summary>
        public uint SerializationVersion
        {
            get
            {
                return SERIALIZATION_VERSION_UNASSIGNED;
            }
        }

        public void Serialize(ISerializationStream stream)
        {
            stream.Write(NameMode);
            stream.Write(DataGridColumnWidths);
        }

        public void Deserialize(ISerializationStream stream)
        {
            NameMode = (EnumNameMode)stream.Read();
            DataGridColumnWidths = (EnumDataGridColumnWidths)stream.Read();
        }
        #endregion

        #region IKnowColumnNames


        /// <summary>
        /// The bound path; null for no binding.
        /// </summary>
        private string GetNameByBinding(Binding binding)
        {
            return binding?.Path?.Path;
        }

        /// <summary>
        /// The column's sort path, else its bound path; an empty string rather than null, so
        /// callers can compare or concatenate the result without a null check.
        /// </summary>
        public string GetName(DataGridColumn column)
        {
            return column.SortMemberPath ?? GetNameByBinding((column as DataGridBoundColumn)?.Binding as Binding) ?? "";
        }
        #endregion IKnowColumnNames

        #region Data Grid routines
        private void DetachGrid()
        {
            if (m_DataGrid == null)
                return;
            m_DataGrid.LoadingRow -= m_DataGrid_LoadingRow;
            m_DataGrid.UnloadingRow -= m_DataGrid_UnloadingRow;
            m_DataGrid = null;
        }

        private void AttachGrid(DataGrid grid)
        {
            m_DataGrid = grid;
            m_DataGrid.LoadingRow += m_DataGrid_LoadingRow;
            m_DataGrid.UnloadingRow += m_DataGrid_UnloadingRow;
        }

        public void BeginItemsSourceChanging()
        {
        }

        private void m_DataGrid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Selects the row, brings it into view and focuses the grid.
        /// </summary>
        public void Focus(object item)
        {
            m_DataGrid.SelectedItem = item;
            m_DataGrid.ScrollIntoView(item);
            Focus();
        }

        public void Focus(int item)
        {
            Focus(m_DataGrid.Items[item]);
        }

        public void Focus()
        {
            m_DataGrid.Focus();
        }

        /// <summary>
        /// Clears the choice of the combo boxes shown in the grid.
        /// </summary>
        public void ResetComboBoxValue()
        {
            if (m_DataGrid != null)
                ResetComboBoxValue(m_DataGrid);
        }

        private static void ResetComboBoxValue(DependencyObject parent)
        {
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                if (child is ComboBox comboBox)
                    comboBox.SelectedIndex = -1;
                else
                    ResetComboBoxValue(child);
            }
        }

        private void m_DataGrid_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void m_DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.MouseDoubleClick += DataGridRow_MouseDoubleClick;
            e.Row.KeyDown += DataGridRow_KeyDown;
        }

        private void UnloadRow(DataGridRow row)
        {
            row.MouseDoubleClick -= DataGridRow_MouseDoubleClick;
            row.KeyDown -= DataGridRow_KeyDown;
        }

        private void UnloadAllRows()
        {
        }

        private void m_DataGrid_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            UnloadRow(e.Row);
        }

        private void Row_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void DataGridItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void DataGridRow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void DataGridRow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion

        #region Sorting
        /// <summary>
        /// The grid's sorting by the column: null when it is not sorted by it, and setting null
        /// drops the column from the sorting.
        /// </summary>
        public ListSortDirection? this[string column]
        {
            get
            {
                ListSortDirection? _dir = null;
                foreach (SortDescription sort in m_DataGrid.Items.SortDescriptions.Where(x => x.PropertyName == ConvertColumnName(column)))
                    _dir = sort.Direction;
                return _dir;
            }
            set
            {
                foreach (SortDescription sort in m_DataGrid.Items.SortDescriptions.Where(x => x.PropertyName == ConvertColumnName(column)).ToArray())
                    m_DataGrid.Items.SortDescriptions.Remove(sort);
                if (value != null)
                    m_DataGrid.Items.SortDescriptions.Add(new SortDescription(ConvertColumnName(column), value.Value));
            }
        }

        /// <summary>
        /// Yields 0 for any name, so a known and an unknown column both map to the first display
        /// position.
        /// </summary>
        private int GetColumnDisplayIndexBySortMemberPath(string column)
        {
            return 0;
        }

        /// <summary>
        /// Passes the name through unchanged; null in gives null out.
        /// </summary>
        private string ConvertColumnName(string column)
        {
            string _value = column;

            return _value;
        }

        private void InvalidateSortDescriptions()
        {
        }


        private void m_DataGrid_TargetUpdated(object sender, DataTransferEventArgs e)
        {
        }
        #endregion Sorting

        #region Default mouse and keyboard actions
        private void ExecuteCommand(object parameter, RoutedUICommand command)
        {
        }

        /// <summary>
        /// A group's row opens the group: it becomes the selection and the grid shows its children.
        /// </summary>
        private void DefaultRowAction(DataGridRow row)
        {
            IVM_SimpleGroup group = row.Item as IVM_SimpleGroup;
            if (group == null)
                return;
            HierarchyHelper.SetSelectedItem(group);
            m_DataGrid.ItemsSource = group.GridItems;
        }

        private void DataGridRow_KeyDown(object sender, System.Windows.Input.KeyEventArgs args)
        {
            if (args.Key == Key.Enter)
                DefaultRowAction((DataGridRow)sender);
        }

        private void DataGridRow_MouseDoubleClick(object sender, RoutedEventArgs args)
        {
            DefaultRowAction((DataGridRow)sender);
        }
        #endregion

        #region Drag-Drop
        private void dragCore_CanDrag(object context, CanDragEventArgs args)
        {
        }

        private void dragCore_SetDragData(object context, SetDragDataEventArgs args)
        {
        }
        #endregion

        #region NameMode
        private EnumNameMode nameMode;

        /// <summary>
        /// Keeps the mode set, FullName at first.
        /// </summary>
        public EnumNameMode NameMode
        {
            get
            {
                return nameMode;
            }
            set
            {
                nameMode = value;
            }
        }
        #endregion

        #region Column Widths
        /// <summary>
        /// Auto sizes the columns to their cells; Manual gives them the saved widths.
        /// </summary>
        private void ApplyDataGridColumnWidths()
        {
            foreach (DataGridColumn column in m_DataGrid.Columns)
                column.Width = DataGridColumnWidths == EnumDataGridColumnWidths.Auto || GetColumnWidth(GetName(column)) == 0
                    ? DataGridLength.Auto
                    : new DataGridLength(GetColumnWidth(GetName(column)));
        }

        private EnumDataGridColumnWidths dataGridColumnWidths;

        /// <summary>
        /// Keeps the widths mode set, Manual at first.
        /// </summary>
        public EnumDataGridColumnWidths DataGridColumnWidths
        {
            get
            {
                return dataGridColumnWidths;
            }
            set
            {
                dataGridColumnWidths = value;
                ApplyDataGridColumnWidths();
            }
        }

        /// <summary>
        /// The saved width of the column at the named column's position, 0 when none is saved.
        /// </summary>
        private int GetColumnWidth(string col)
        {
            int _v = 0;
            string[] widths = Settings.Default.ViewElementWidths.Split(' ');
            int index = m_DataGrid.Columns.ToList().FindIndex(x => GetName(x) == col);
            if (index >= 0 && index < widths.Length)
                int.TryParse(widths[index], out _v);
            return _v;
        }
        #endregion
    }
}
