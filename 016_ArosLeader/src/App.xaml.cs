/*
 * Tracks whether the application has exited and sets up file tracing. The Exit handler sets a
 * static flag that any code can read through IsClosed. SetTracing adds a filtered listener to the
 * global Trace listeners, and the parameterless overload uses an Information-level log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using ArosBackup;
using ArosCommon;
using EvroNix;
using EvroNix.Configurator;
using Logger;
using ZalviRix;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        private static bool _isClosed; 

        public static bool IsClosed
        {
            get { return _isClosed; }
            set { _isClosed = value; }
        }

        private void App_OnExit(object sender, ExitEventArgs e)
        {
            _isClosed = true;
        }


        private void App_OnStartup(object sender, StartupEventArgs e)
        {
            // The logo shows while the program starts and closes once the main window has loaded;
            // it is not the program's main window.
            var logo = new Logo.ArosLogoWindow();
            MainWindow = null;
            logo.Show();
            EventManager.RegisterClassHandler(typeof(MainWindow), FrameworkElement.LoadedEvent,
                new RoutedEventHandler((s, a) => { if (logo.IsLoaded) logo.Close(); }));
            SetTracing();
            SetTracing(SourceLevels.Error, ErrorLog);
            ConfiguratorSettingsList.Init(null, PostgresqlBackupServer.DatabaseName);
            ArosSettingsList.Init("ArosSettings.xml");
            // The saved theme and font (023), before any window is drawn.
            var display = ArosSettingsList.AllSettings?.SettingsOptions;
            VelreZo.CaltabexThemeManager.SetTheme(display?.CurrentTheme.Value ?? "", display?.CurrentTablesTheme.Value ?? "");
            VelreZo.CaltabexThemeManager.SetFont(display?.CurrentFont.Value ?? "");
            ArosManagerInstaller.Install(TalbeTrosManager.GetSingleton());
            ArosManagerInstaller.Install(new Codificator13.Services.Shablon());
            try
            {
                ProgramDatabases.Open();
            }
            catch (InvalidOperationException ex)
            {
                // No usable database: the user is told what to set (a first start gets the settings
                // file to fill in), and the program ends.
                ExceptionLogger.Write(ex);
                if (!File.Exists(ConfiguratorSettingsList.DefaultXmlPath + "ConfiguratorSettings.xml"))
                    ConfiguratorSettingsList.AllSettings.Save();
                logo.Hide();
                TalbeTro.MessageDialog.ShowInformation(ex.Message);
                StartupUri = null;
                Shutdown(1);
                return;
            }
            ArosManagerInstaller.Install(new InformOperations());
            try
            {
                ArosDbMigrator.Main.ConvertAtStart(ArosManager.Default.ConnectionManager, () => TalbeTro.MessageDialog.ShowYesNoQuestion(
                    "Рядом с программой найдена база смет прежней версии. Перенести её сметы в базу программы?", null, null, false,
                    ArosSettingsList.AllSettings.DialogsVisibilityOptions.ShowEstimateNeedConvertedToNewQuestion, "Больше не спрашивать"));
            }
            catch (Exception ex)
            {
                // An old base that can't be moved (no Jet provider, rows already there) is logged;
                // the program starts without it.
                ExceptionLogger.Write(ex);
            }
            BackupList = new VmBackupList();
            LoggerHelpMethods.Dialoger = new TalbeTro.MessageDialog();
            LoggerHelpMethods.EnvironmentInfo = new EnvironmentInfo();
            xArosSprComWriteRead.App.Iface = new SprView.SprXmlApp();
            Log.Info("ArosLeader: старт");
        }

        /// <summary>
        /// The errors traced since the start, kept in memory for the debug panel.
        /// </summary>
        public static ErrorLogTraceListener ErrorLog { get; } = new ErrorLogTraceListener();

        /// <summary>
        /// The backups of the program's database: the settings dialog shows them, and the main
        /// window offers one when it closes.
        /// </summary>
        public static VmBackupList BackupList { get; private set; }

        public static void SetTracing()
        {
            // BaseDirectory normally ends in a separator, so GetDirectoryName only strips it:
            // "C:\App\" gives "C:\App", and the log becomes "C:\App\ArosLeader.log".
            TraceListener textWriterTraceListener = new TextWriterTraceListener(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "ArosLeader.log"));
            SetTracing(SourceLevels.Information, textWriterTraceListener);
        }

        public static void SetTracing(SourceLevels levels, TraceListener listener)
        {
            if (listener == null)
            {
                return;
            }

            listener.Filter = new EventTypeFilter(levels);
            // Each call adds another listener, so calling twice writes every message twice.
            Trace.Listeners.Add(listener);
        }
    }
}
