/*
 * WPF user control for a composite estimate: the screen's toolbar over its hosted grid.
 */
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ArosCompositeEstimateControl.xaml
    /// </summary>
    public partial class ArosCompositeEstimateControl : UserControl
    {
        public ArosCompositeEstimateControl()
        {
            InitializeComponent();
        }
    }
}
