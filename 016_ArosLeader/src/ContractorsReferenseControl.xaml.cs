/*
 * WPF user control for the contractors reference; the XAML it loads leaves the control empty, with
 * no child elements.
 */
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ContractorsReferenseControl.xaml
    /// </summary>
    public partial class ContractorsReferenseControl : UserControl
    {
        public ContractorsReferenseControl()
        {
            InitializeComponent();
        }
    }
}
