/*
 * The window DialogCreator shows a view model in: its content is the view model itself.
 */
using MahApps.Metro.Controls;

namespace ArosLeader
{
    public partial class Dialog : MetroWindow
    {
        public Dialog()
        {
            InitializeComponent();
        }
    }
}
