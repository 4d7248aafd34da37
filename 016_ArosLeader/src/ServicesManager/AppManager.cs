/*
 * The program's services as the screens reach them: the main window (the owner of every dialog)
 * and the dispatcher that shows a view in the main window's docking host.
 */
using System.Windows;

namespace ArosLeader.ServicesManager
{
    public static class AppManager
    {
        public static Window MainWindow
        {
            get { return Application.Current == null ? null : Application.Current.MainWindow; }
        }

        /// <summary>
        /// Set by the main window's docking host when it is made.
        /// </summary>
        public static WindowsDispatcher WindowsDispatcher { get; internal set; }
    }
}
