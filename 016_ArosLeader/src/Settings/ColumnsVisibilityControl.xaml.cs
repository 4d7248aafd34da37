/*
 * Column visibility control whose code-behind only loads its markup, an empty grid.
 */
using System.Windows.Controls;

namespace ArosLeader.Settings
{
    public partial class ColumnsVisibilityControl : UserControl
    {
        public ColumnsVisibilityControl()
        {
            InitializeComponent();
        }
    }
}
