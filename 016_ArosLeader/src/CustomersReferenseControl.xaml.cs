/*
 * WPF user control for the customers reference: the screen's toolbar over its hosted reference.
 */
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for CustomersReferenseControl.xaml
    /// </summary>
    public partial class CustomersReferenseControl : UserControl
    {
        public CustomersReferenseControl()
        {
            InitializeComponent();
        }
    }
}
