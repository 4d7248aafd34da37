/*
 * The logger object the rest of the program calls: Log.Instance reports caught exceptions and
 * marks the start of long operations; the static lines (Debug, Info, Fatal...) go to the same
 * NLog logger as the reports; MessageToTextFile keeps a plain text file of operation notes, which
 * the XML reference tool writes step by step before it reports an error.
 */
using System;
using System.IO;
using ArosCommon;

namespace Logger
{
    public sealed class Log
    {
        public static Log Instance { get; } = new Log();

        /// <summary>
        /// Beside the NLog files (see NLog.config), so a log upload can take it along.
        /// </summary>
        static readonly string TextFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ArosLeader", "logs", "messages.txt");

        Log() { }

        public void Error(Exception exception, string message)
        {
            exception.LogErrorMessage(message);
        }

        /// <summary>
        /// Writes the operation the dialog announces, with the time and the environment facts, so
        /// that a long operation's log entries start from known ground.
        /// </summary>
        public void WriteStartInfo(IWaitDialog waitDialog)
        {
            var text = "Начало: " + waitDialog.Message + " " + DateTime.Now;
            if (LoggerHelpMethods.EnvironmentInfo != null)
                text = text + Environment.NewLine + LoggerHelpMethods.EnvironmentInfo.GetFormatedInfo;
            NlogHelp.Logger.Info(text);
        }

        public static void Debug(string message) { NlogHelp.Logger.Debug(message); }
        public static void DebugFormat(string format, params object[] args) { NlogHelp.Logger.Debug(format, args); }
        public static void Info(string message) { NlogHelp.Logger.Info(message); }
        public static void InfoFormat(string format, params object[] args) { NlogHelp.Logger.Info(format, args); }
        public static void ErrorFormat(string format, params object[] args) { NlogHelp.Logger.Error(format, args); }
        public static void Fatal(string message) { NlogHelp.Logger.Fatal(message); }

        /// <summary>
        /// Adds a line to the text file; with append false the file is started anew.
        /// </summary>
        public static void MessageToTextFile(string message, bool append)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TextFile));
            if (append)
                File.AppendAllText(TextFile, message + Environment.NewLine);
            else
                File.WriteAllText(TextFile, message + Environment.NewLine);
        }

        public static void MessageToMessageBoxAndTextFile(string message, string nameFile)
        {
            var text = message + Environment.NewLine + nameFile;
            MessageToTextFile(text, true);
            LoggerHelpMethods.Dialoger?.InformationDialog(text, null);
        }

        /// <summary>
        /// Puts the full report into the text file, then logs, sends and shows it like
        /// ShowErrorMessage, with the operation's text before it and the caller's message after.
        /// Closing the form is left to the caller; isRead and isCloseAfter are not needed here.
        /// </summary>
        public static void FormErrorAndClose(Exception ex, bool isRead, bool isCloseAfter = false, string text = null, string message = null)
        {
            MessageToTextFile(LoggerHelpMethods.GetExeptionText(ex, true, false), true);
            ex.ShowErrorMessage(text, message);
        }
    }
}
