/*
 * WPF user control for the composite estimate list: the screen's toolbar over its hosted list.
 */
using System.Windows.Controls;
using ZalviRix;
using EvroNix;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for CompositeEstimateListControl.xaml
    /// </summary>
    public partial class CompositeEstimateListControl : UserControl
    {
        public CompositeEstimateListControl()
        {
            InitializeComponent();
        }
    }
}
