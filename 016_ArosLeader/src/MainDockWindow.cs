/*
 * The main window's docking host as the rest of the program sees it: the open documents of the
 * window's DockingManager, the estimate view model that each one shows (its ToolTip, null when
 * it shows no estimate), the selected document, and whether any estimate holds unsaved changes.
 * Making it hands the docking host to AppManager's window dispatcher, starts the licence timer and
 * hands 003's restore of the whole database the closing of the open estimates.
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
            ArosBackup.VmBackupItem.EstimatesClosing = CloseEstimates;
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

        /// <summary>
        /// Before 003's restore of the whole database: the changed estimates are offered for saving
        /// as the window's close offers them (Cancel keeps them open and stops the restore), then
        /// every open estimate closes, so that none keeps its connection to the replaced database.
        /// </summary>
        private static bool CloseEstimates()
        {
            var estimates = TabRootWindows.Where(pair => pair.Value != null).ToList();
            if (IsEstimateListNotSaved())
                switch (System.Windows.MessageBox.Show(@"Сохранить наработки?", @"Сохранить", System.Windows.MessageBoxButton.YesNoCancel))
                {
                    case System.Windows.MessageBoxResult.Yes:
                        foreach (var pair in estimates.Where(pair => pair.Value.IsChanged))
                            pair.Value.SaveCommand.Execute(null);
                        break;
                    case System.Windows.MessageBoxResult.Cancel:
                        return false;
                }
            foreach (var pair in estimates)
                pair.Key.Close();
            return true;
        }

        public static void Stop()
        {
            _licenceTimer?.Stop();
            _dockingManager = null;
        }
    }
}
