/*
 * Code-behind for a TreeDataGrid subclass whose XAML declares nothing more; the constructor only
 * loads that markup.
 */
using Logger.Interfaces;
using System.Windows;
using TreeDataGridCommon;
using TreeDataGridCommon.Columns;

namespace LayerTreeDataGridCommon
{
    /// <summary>
    /// Interaktionslogik für LayerTreeDataGrid.xaml
    /// </summary>
    public partial class LayerTreeDataGrid : TreeDataGrid
    {
        public LayerTreeDataGrid()
        {
            InitializeComponent();
        }
    }
}
