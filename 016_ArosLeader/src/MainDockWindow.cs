/*
 * The main window's docking host as the rest of the program sees it: the open documents of the
 * window's DockingManager, the estimate view model that each one shows (its ToolTip, null when
 * it shows no estimate), the selected document, and whether any estimate holds unsaved changes.
 * Making it hands the docking host to AppManager's window dispatcher and starts the licence timer.
 */
using System.Collections.Generic;
using System.Linq;
using ArosLeader.ServicesManager;
using ArosLeader.ViewModel;
using ElneRa;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;

namespace ArosLeader
{
    public class MainDockWindow
    {
        private static DockingManager _dockingManager;
        private static LicenceTimer _licenceTimer;

        public MainDockWindow(DockingManager dockingManager)
        {
            _dockingManager = dockingManager;
            AppManager.WindowsDispatcher = new WindowsDispatcher(dockingManager);
            _licenceTimer = new LicenceTimer(this);
            _licenceTimer.Start();
        }

        private static IEnumerable<LayoutDocument> Documents
        {
            get
            {
                return _dockingManager == null
                    ? Enumerable.Empty<LayoutDocument>()
                    : _dockingManager.Layout.Descendents().OfType<LayoutDocument>();
            }
        }

        public static Dictionary<LayoutDocument, IVmDockEstimate> TabRootWindows
        {
            get { return Documents.ToDictionary(document => document, document => document.ToolTip as IVmDockEstimate); }
        }

        /// <summary>
        /// The selected document, else the first one, so that a list with documents always has one.
        /// </summary>
        public static LayoutDocument SelecetedDocument
        {
            get { return Documents.FirstOrDefault(document => document.IsSelected) ?? Documents.FirstOrDefault(); }
        }

        public static bool IsEstimateListNotSaved()
        {
            return TabRootWindows.Values.Any(estimate => estimate != null && estimate.IsChanged);
        }

        public static void Stop()
        {
            _licenceTimer?.Stop();
            _dockingManager = null;
        }
    }
}
