// Stands in for the missing DataGridHandley library: puts the keyboard focus on a grid's row.
using System.Windows.Controls;

namespace DataGridHandley
{
    public static class WinFunctionalHelper
    {
        /// <summary>Selects the item and focuses its row once the row is made.</summary>
        public static void SetDataGridRowFocus(DataGrid grid, object item)
        {
            grid.SelectedItem = item;
            grid.UpdateLayout();
            (grid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow)?.Focus();
        }
    }
}
