/*
 * Shows a view as a new, selected document of the main window's docking host.
 */
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;

namespace ArosLeader.ServicesManager
{
    public class WindowsDispatcher
    {
        private readonly DockingManager _dockingManager;

        public WindowsDispatcher(DockingManager dockingManager)
        {
            _dockingManager = dockingManager;
        }

        public void SetView(object view)
        {
            _dockingManager.Layout.Add(new LayoutDocument { Content = view, IsSelected = true });
        }
    }
}
