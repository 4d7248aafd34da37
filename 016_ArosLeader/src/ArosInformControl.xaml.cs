/*
 * WPF user control for information display; the XAML it loads declares no child elements.
 */
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ArosInformControl.xaml
    /// </summary>
    public partial class ArosInformControl : UserControl
    {
        public ArosInformControl()
        {
            InitializeComponent();
        }
    }
}
