/*
 * WPF user control for an object estimate: the screen's toolbar over the estimate's header view and
 * its hosted grid.
 */
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ArosObjectEstimateControl.xaml
    /// </summary>
    public partial class ArosObjectEstimateControl : UserControl
    {
        public ArosObjectEstimateControl()
        {
            InitializeComponent();
        }
    }
}
