/*
 * WPF user control for a composite estimate; InitializeComponent loads XAML with no child
 * elements, so it starts empty.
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
