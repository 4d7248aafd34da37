// Stands in for Xceed AvalonDock's docking host: a control that holds the layout tree.
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]

namespace Xceed.Wpf.AvalonDock
{
    public class DockingManager : Control
    {
        private LayoutRoot _layout = new LayoutRoot();

        public LayoutRoot Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }
    }
}
