/*
 * Implements the grid controller, column-name lookup and serialization-client contracts with
 * members that hold no state: each body is empty or returns a fixed value. Serialization writes
 * and reads nothing, name lookups yield null or an empty string, and the sort indexer reports no
 * direction. The name mode and column-width mode always read back Alternative and Short. Because
 * no member reads or writes a field, calls may come in any order, including attach, detach and
 * disposal, and none depends on an earlier one.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml.Serialization;
using Codificator13.View.Windows;
using Codificator13.ViewModel;
using xArosLib.General;
using xArosLib.Serialization;
using xArosLib.Serializable;
using xArosLib.Wpf.DataGrid;
using xArosLib.Wpf.DragDrop;
using System.Windows.Markup;

namespace Codificator13.View
{
    internal class DataGridCore : VisualCore, IDataGridCore, ISerializerClient, IKnowColumnNames
    {
        protected override void OnDisposing()
        {
        }

        #region ISerializerClient
        /// <summary>
        /// Reports the unassigned-version constant, and Serialize and Deserialize leave the stream
        /// untouched, so a save and load round trip restores no grid settings.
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
        }

        public void Deserialize(ISerializationStream stream)
        {
        }
        #endregion

        #region IKnowColumnNames


        /// <summary>
        /// Yields null for every binding, null included.
        /// </summary>
        private string GetNameByBinding(Binding binding)
        {
            return null;
        }

        /// <summary>
        /// Yields an empty string rather than null for every column, so callers can compare or
        /// concatenate the result without a null check.
        /// </summary>
        public string GetName(DataGridColumn column)
        {
            return "";
        }
        #endregion IKnowColumnNames

        #region Data Grid routines
        private void DetachGrid()
        {
        }

        private void AttachGrid(DataGrid grid)
        {
        }

        public void BeginItemsSourceChanging()
        {
        }

        private void m_DataGrid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// None of the three Focus overloads changes focus or selection; an unknown item or an
        /// out-of-range index has the same lack of effect as a valid one.
        /// </summary>
        public void Focus(object item)
        {
        }

        public void Focus(int item)
        {
        }

        public void Focus()
        {
        }

        private void m_DataGrid_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void m_DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        private void UnloadRow(DataGridRow row)
        {
        }

        private void UnloadAllRows()
        {
        }

        private void m_DataGrid_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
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
        /// The getter yields null, meaning unsorted, for any column name, and the setter drops the
        /// value: assigning Descending to a column and reading it back gives null.
        /// </summary>
        public ListSortDirection? this[string column]
        {
            get
            {
                ListSortDirection? _dir = null;
                return _dir;
            }
            set
            {
            }
        }

        /// <summary>
        /// Yields 0 for any name, so a known and an unknown column both map to the first display
        /// position.
        /// </summary>
        private int GetColumnDisplayIndexBySortMemberPath(string column)
        {
            int _ret = 0;
            return _ret;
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

        private void DefaultRowAction(DataGridRow row)
        {
        }

        private void DataGridRow_KeyDown(object sender, System.Windows.Input.KeyEventArgs args)
        {
        }

        private void DataGridRow_MouseDoubleClick(object sender, RoutedEventArgs args)
        {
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
        /// <summary>
        /// Always reads Alternative; the setter returns at once, so assigning another mode leaves
        /// later reads unchanged.
        /// </summary>
        public EnumNameMode NameMode
        {
            get
            {
                return EnumNameMode.Alternative;
            }
            set
            {
                return;
            }
        }
        #endregion

        #region Column Widths
        private void ApplyDataGridColumnWidths()
        {
        }

        /// <summary>
        /// Always reads Short; assignments are dropped the same way as for the name mode.
        /// </summary>
        public EnumDataGridColumnWidths DataGridColumnWidths
        {
            get
            {
                return EnumDataGridColumnWidths.Short;
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// Yields a width of 0 for every column name.
        /// </summary>
        private int GetColumnWidth(string col)
        {
            int _v = 0;

            return _v;
        }
        #endregion
    }
}
