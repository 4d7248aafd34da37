/*
 * Code-behind for a tree grid header view built on BaseTreeDataGridHeader; its constructor only
 * loads the content declared in XAML.
 */
using TreeDataGridCommon.Header;

namespace PeldaVex.Header.View
{
    /// <summary>
    /// Логика взаимодействия для DataGridHeaderFoAverageView.xaml
    /// </summary>
    public partial class DataGridHeaderFoAverageView:BaseTreeDataGridHeader
    {
        public DataGridHeaderFoAverageView()
        {
            InitializeComponent();
        }
    }
}
