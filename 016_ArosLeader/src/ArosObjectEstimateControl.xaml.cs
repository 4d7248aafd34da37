/*
 * WPF user control for an object estimate; its XAML has no child elements, so it shows nothing of
 * its own.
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
