/*
 * WPF user control named ArosDogovorsControl, for contracts: the screen's toolbar over its hosted
 * list.
 */
using System.Windows.Controls;
using ZalviRix;
using CommonTypes;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ArosDogovorsControl.xaml
    /// </summary>
    public partial class ArosDogovorsControl : UserControl
    {
        public ArosDogovorsControl()
        {
            InitializeComponent();
        }
    }
}
