/*
 * Code-behind for a TreeDataGrid subclass whose XAML takes its columns from the column provider of
 * its data context (the layer); the constructor only loads that markup.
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
