/*
 * Tracks whether the application has exited and sets up file tracing. The Exit handler sets a
 * static flag that any code can read through IsClosed. SetTracing adds a filtered listener to the
 * global Trace listeners, and the parameterless overload uses an Information-level log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using ArosCommon;
using EvroNix;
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
            SetTracing();
            ArosSettingsList.Init("ArosSettings.xml");
            ArosManagerInstaller.Install(TalbeTrosManager.GetSingleton());
            LoggerHelpMethods.Dialoger = new TalbeTro.MessageDialog();
            Log.Info("ArosLeader: старт");
        }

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
