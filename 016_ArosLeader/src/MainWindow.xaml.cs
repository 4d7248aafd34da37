/*
 * Hosts the docking layout and decides how unsaved estimates are handled when the window closes.
 * WindowProc records why the session is ending in _closeReason. OnClosing prompts only while that
 * reason is still User. Session-end messages instead call Close or close every changed document
 * directly. On Closed, the view model, dock window and RTF service are shut down in that order,
 * and the web connection may then be closed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using System.Windows.Interop;
using ArosLeader.ViewModel;
using MahApps.Metro.Controls;

using Xceed.Wpf.AvalonDock.Layout;


namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow, IWin32Window
    {
        private readonly MainViewModel _mainViewModel;
        private FenroTro.DaClipboard.IClipboardMonitor _monitor;
        /// <summary>
        /// Stays User until WindowProc sees a session-end query, and is set back to User when the
        /// session end is cancelled.
        /// </summary>
        private CloseReason _closeReason = CloseReason.User;


        public MainWindow()
        {
            InitializeComponent();
            _mainViewModel = new MainViewModel(dockingManager);
            DataContext = _mainViewModel;

            Handle = new WindowInteropHelper(this).EnsureHandle();
            HwndSource.FromHwnd(Handle)?.AddHook(WindowProc);
        }

        

        private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            if (_closeReason == CloseReason.User)
            {
                if (MainDockWindow.IsEstimateListNotSaved())
                {
                    var result = System.Windows.MessageBox.Show(@"Сохранить наработки?", @"Сохранить", MessageBoxButton.YesNoCancel);
                    // Yes saves every changed estimate and lets the close continue, No closes
                    // without saving, and Cancel keeps the window open.
                    switch (result)
                    {
                        case MessageBoxResult.Yes:
                            foreach (var viewModel in MainDockWindow.TabRootWindows.Values)
                            {
                                if (viewModel != null && viewModel.IsChanged)
                                {
                                    viewModel.SaveCommand.Execute(null);
                                }
                            }
                            break;
                        case MessageBoxResult.Cancel:
                            cancelEventArgs.Cancel = true;
                            break;
                    }

                }
            }
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // WM_QUERYENDSESSION
                case 0x0011:
                    // ENDSESSION_CRITICAL
                    if (lParam == new IntPtr(0x40000000))
                    {
                        // A critical end-session request is recorded as EndTask and any other as
                        // Logoff. Nothing is closed until WM_ENDSESSION arrives.
                        _closeReason = CloseReason.EndTask;
                    }
                    else
                    {
                        _closeReason = CloseReason.Logoff;
                    }

                    break;

                // WM_ENDSESSION
                case 0x0016:
                    // A wParam of 1 means the session really is ending. Otherwise _closeReason is
                    // set back to User.
                    if (wParam == new IntPtr(1))
                    {
                        if (_closeReason == CloseReason.EndTask)
                        {
                            if (MainDockWindow.IsEstimateListNotSaved())
                            {
                                // Because _closeReason is no longer User, OnClosing shows no save
                                // dialog for this Close.
                                Close();
                            }
                        }
                        else if (_closeReason == CloseReason.Logoff)
                        {
                            // Walks every element of the layout tree. A document counts as a
                            // changed estimate when its ToolTip holds an IVmDockEstimate whose
                            // IsChanged is true.
                            foreach (var item in dockingManager.Layout.Descendents().ToList())
                            {
                                var document = item as LayoutDocument;
                                if (document?.ToolTip != null)
                                {
                                    var vmDockWindow = document.ToolTip as ElneRa.IVmDockEstimate;

                                    if (vmDockWindow != null && vmDockWindow.IsChanged)
                                    {
                                        document.Close();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        _closeReason = CloseReason.User;
                    }

                    break;
            }

            return IntPtr.Zero;
        }

        public IntPtr Handle { get; private set; }

        /// <summary>
        /// Deletes only the top-level files of the AVP folder under the temp directory, because
        /// GetFiles does not list subfolders or their contents.
        /// </summary>
        private static void DeletePrintTempFiles()
        {
            try
            {
                string path = $"{Environment.GetEnvironmentVariable("temp")}\\AVP";
                var directoryInfo = new DirectoryInfo(path);
                if (directoryInfo.Exists)
                {
                    foreach (var file in directoryInfo.GetFiles())
                    {
                        // Each delete has its own try, so a locked or read-only file does not stop
                        // the remaining files from being removed.
                        try
                        {
                            file.Delete();
                        }
                        catch 
                        {
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                
            }
        }

        private void MainWindow_OnClosed(object sender, EventArgs e)
        {
            // Made here, on the window's thread, before the program ends (not queued to the pool).
            App.BackupList?.ExecuteCreateBackupOnExitCommand(null);
            _mainViewModel.Dispose();
            MainDockWindow.Stop();
            DaDogovorRtf.DaDogovor.DaRtfDogovorService.RtfDogovorService.Stop2();

            // The web connection is closed only when no process named SprLe_1 is running.
            // GetProcessesByName returns an empty array when nothing matches.
            var processesByName = System.Diagnostics.Process.GetProcessesByName("SprLe_1");
            if (processesByName == null || processesByName.Length < 1)
            {
                ArosCommon.ArosWpfCommonData.CloseWebArosConnection();
            }

            DeletePrintTempFiles();
        }

        private bool AutoShow { get; set; }

        private void MainWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so AutoShow makes the window go to Normal state only
            // on the first load.
            if (!AutoShow)
            {
                AutoShow = true;
                WindowState = WindowState.Normal;
                RenvoNor.DialogCreator.Instance.ShowNewsWindow();
                // The update notice beside the news, at most once a day, when its version list is set.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.UpdateUrl))
                    ProgramUpdate.DialogCreator.Instance.ShowNotyfyWindowAsync(Properties.Settings.Default.UpdateUrl, LastOpenedEstimatesInfo.RegistryKey);
            }
        }

        private enum CloseReason
        {
            EndTask,
            Logoff,
            User
        }
    }
}
