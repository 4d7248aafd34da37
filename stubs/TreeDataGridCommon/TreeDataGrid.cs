// Stands in for the missing TreeDataGridCommon library: the tree grid control that
// LayerTreeDataGrid (042) derives from in XAML.
using System.Windows.Controls;

namespace TreeDataGridCommon
{
    public class TreeDataGrid : Control
    {
    }
}
