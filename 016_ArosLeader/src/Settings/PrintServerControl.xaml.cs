/*
 * Print server settings control whose code-behind only loads its markup.
 */
using System.Windows.Controls;

namespace ArosLeader.Settings
{
    public partial class PrintServerControl : UserControl
    {
        public PrintServerControl()
        {
            InitializeComponent();
        }
    }
}
