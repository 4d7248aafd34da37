/*
 * WPF user control named ArosDogovorsControl, for contracts; InitializeComponent loads XAML that
 * has no child elements.
 */
using System.Windows.Controls;
using ZalviRix;
using CommonTypes;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ArosDogovorsControl.xaml
    /// </summary>
    public partial class ArosDogovorsControl : UserControl
    {
        public ArosDogovorsControl()
        {
            InitializeComponent();
        }
    }
}
