/*
 * WPF user control for the composite estimate list; InitializeComponent loads XAML that declares
 * no child elements, so the control starts empty.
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
