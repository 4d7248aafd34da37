// Stands in for the missing TreeDataGridCommon library: the base of the tree grid header views.
using System.Windows.Controls;

namespace TreeDataGridCommon.Header
{
    public class BaseTreeDataGridHeader : UserControl
    {
    }
}
