/*
 * WPF user control for the customers reference; its XAML declares no child elements, so it shows
 * nothing.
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
