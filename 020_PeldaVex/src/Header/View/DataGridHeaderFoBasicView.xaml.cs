/*
 * Code-behind for a second header view on BaseTreeDataGridHeader; the constructor just loads the
 * layout declared in its XAML.
 */
using TreeDataGridCommon.Header;

namespace PeldaVex.Header.View
{
    /// <summary>
    /// Логика взаимодействия для DataGridHeaderFoBasicView.xaml
    /// </summary>
    public partial class DataGridHeaderFoBasicView : BaseTreeDataGridHeader
    {
        public DataGridHeaderFoBasicView()
        {
            InitializeComponent();
        }
    }
}
