/*
 * The main window's view model: it sets up the docking host over the window's DockingManager and,
 * when disposed, closes the documents still open in it.
 */
using System;
using System.Linq;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;

namespace ArosLeader.ViewModel
{
    public class MainViewModel : IDisposable
    {
        private readonly DockingManager _dockingManager;

        public MainViewModel(DockingManager dockingManager)
        {
            _dockingManager = dockingManager;
            DockWindow = new MainDockWindow(dockingManager);
        }

        public MainDockWindow DockWindow { get; private set; }

        public void Dispose()
        {
            foreach (var document in _dockingManager.Layout.Descendents().OfType<LayoutDocument>().ToList())
                document.Close();
        }
    }
}
