/*
 * WPF user control for the contractors reference: the screen's toolbar over its hosted reference.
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
