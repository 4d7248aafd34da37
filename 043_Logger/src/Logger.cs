/*
 * Builds text reports from exceptions, writes them to a shared NLog logger, passes them to an
 * IEnvironmentInfo for sending in the background, and can show a shorter version through an
 * IMessageDialog. Every public entry point formats its text with GetExeptionText. That method
 * unwraps container exceptions in GetExceptionMessageForDisplay and renders each single exception
 * in GetExeptionMessage. Dialoger and EnvironmentInfo are static shared state, and while either is
 * null its step is skipped, so both should be set before errors are reported.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Threading.Tasks;
using ArosCommon;
using Npgsql;

namespace Logger
{
    public static class LoggerHelpMethods
    {
        /// <summary>
        /// Affects only the text shown in ShowErrorMessage and the text used when a message
        /// delegate fails in LogErrorMessageFunc; logged and sent reports always include the detail
        /// block.
        /// </summary>
        public static bool DisplayStackTrace { get; set; }

        public static IMessageDialog Dialoger{ get; set; }
        static IEnvironmentInfo _environmentInfo;
        public static IEnvironmentInfo EnvironmentInfo
        {
            get { return _environmentInfo; }
            // Any assignment, even null, starts a background upload of all logs through
            // SendAllLogs.
            set
            {
                _environmentInfo = value;
                SendAllLogs();
            }
        }
        public static void ShowErrorMessage(this Exception ex, string startMessage = null, string endMessage = null, IWaitDialog dialog = null)
        {
            // The logged and sent text always includes details and environment info; the dialog
            // text leaves out environment info and includes details only when DisplayStackTrace is
            // true.
            var errorText = startMessage + Environment.NewLine + GetExeptionText(ex, true, true) + Environment.NewLine + endMessage;
            SendCommonError(errorText);
            NlogHelp.Logger.Error(errorText);
            var errorTextForDisplay = startMessage + Environment.NewLine + GetExeptionText(ex, DisplayStackTrace, false) + Environment.NewLine + endMessage;
            // If the dialog fails, that failure is logged and sent as its own error instead of
            // being thrown, so the caller's catch block keeps running.
            try { Dialoger?.InformationDialog(errorTextForDisplay, dialog); } catch (Exception exp) { LogErrorMessage(exp, "Не удалось показать окно с ошибкой"); }
        }

        /// <summary>
        /// With LogOnly nothing is sent, but SendCommonError still starts a log upload.
        /// </summary>
        public static void LogErrorMessage(this Exception ex, string startMessage = null, string endMessage = null, ErrorSendMode sendMode = ErrorSendMode.SendByInternet)
        {
            var errorText = startMessage + Environment.NewLine + GetExeptionText(ex, true, true) + Environment.NewLine + endMessage;
            SendCommonError(errorText, sendMode);
            NlogHelp.Logger.Error(errorText);
        }
        /// <summary>
        /// The message delegates run only here, after the error has occurred; if one throws, its
        /// exception text replaces that message, so the original error is still logged.
        /// </summary>
        public static void LogErrorMessageFunc(this Exception ex, Func<string> startMessage = null, Func<string> endMessage = null, ErrorSendMode sendMode = ErrorSendMode.SendByInternet)
        {
            string start;
            try
            {
                start = startMessage != null ? startMessage() : null;
            }
            catch (Exception messageException)
            {
                start = GetExeptionMessage(messageException, DisplayStackTrace);
            }
            string end;
            try
            {
                end = endMessage != null ? endMessage() : null;
            }
            catch (Exception messageException)
            {
                end = GetExeptionMessage(messageException, DisplayStackTrace);
            }
            LogErrorMessage(ex, start, end, sendMode);
        }
        /// <summary>
        /// Renders one exception: its message, then fields specific to Npgsql or SMTP exceptions,
        /// then the optional detail block. Returns null for null input.
        /// </summary>
        static string GetExeptionMessage(this Exception exception, bool displayStackTrace)
        {
            if (exception == null) return null;
            var errorText = "Текст ошибки:" + Environment.NewLine + exception.Message + Environment.NewLine;
            var npgsql = exception as PostgresException;
            if (npgsql != null)
            {
                errorText = errorText + Environment.NewLine + "TableName: " + npgsql.TableName;
                errorText = errorText + Environment.NewLine + "Detail: " + npgsql.Detail;
                errorText = errorText + Environment.NewLine + "ErrorSql: " + npgsql.Statement?.SQL;
            }
            var smtp = exception as SmtpException;
            if (smtp != null)
            {
                errorText = errorText + Environment.NewLine + "StatusCode: " + smtp.StatusCode;
                SmtpFailedRecipientException smtpFailed;
                // SmtpFailedRecipientException derives from SmtpException, so it is only checked
                // inside the SMTP branch.
                if ((smtpFailed = exception as SmtpFailedRecipientException) != null)
                    errorText = errorText + Environment.NewLine + "FailedRecipient: " + smtpFailed.FailedRecipient;
            }
            if (displayStackTrace)
            {
                errorText = errorText + Environment.NewLine + "Подробная информация:" + Environment.NewLine;
                errorText = errorText + "HelpLink:" + Environment.NewLine + exception.HelpLink + Environment.NewLine;
                errorText = errorText + "Source:" + Environment.NewLine + exception.Source + Environment.NewLine;
                errorText = errorText + "TargetSite:" + Environment.NewLine + exception.TargetSite + Environment.NewLine;
                errorText = errorText + "ExceptionType:" + Environment.NewLine + exception.GetType() + Environment.NewLine;
                errorText = errorText + "StackTrace:" + Environment.NewLine + exception.StackTrace + Environment.NewLine;
                // Captures the stack at the point where the report is built, with file and line
                // info where available, not where the exception was thrown.
                errorText = errorText + "StackTraceFull:" + Environment.NewLine + new System.Diagnostics.StackTrace(true) + Environment.NewLine;
                errorText = errorText + "UTC time: " + FormatDataTime(DateTime.UtcNow) + " Local time: " + FormatDataTime(DateTime.Now) + Environment.NewLine;
            }
            return errorText + Environment.NewLine;
        }
        /// <summary>
        /// Uses a fixed day.month.year hour:minute:second layout that does not depend on culture;
        /// day 5, month 3 at 9:07:03 gives 05.03. followed by the four-digit year and 09:07:03.
        /// </summary>
        static string FormatDataTime(DateTime date)
        {
            return date.Day.ToString("00") + "." + date.Month.ToString("00") + "." + date.Year.ToString("0000") + " "
                + date.Hour.ToString("00") + ":" + date.Minute.ToString("00") + ":" + date.Second.ToString("00");
        }
        /// <summary>
        /// Unwraps containers before rendering. An AggregateException is flattened, a
        /// TargetInvocationException is replaced by its inner exception, and any other exception
        /// gets its inner chain appended recursively.
        /// </summary>
        static string GetExceptionMessageForDisplay(this Exception exception, bool displayStackTrace)
        {
            if (exception == null) return null;
            var text = GetExeptionMessage(exception, displayStackTrace);
            var aggregateException = exception as AggregateException;
            if (aggregateException != null)
            {
                var flattenException = aggregateException.Flatten();
                // A single leaf is reported on its own; several get a count line and are then
                // rendered in turn; with zero leaves the aggregate's own text is kept.
                if (flattenException.InnerExceptions.Count == 1)
                    text = GetExceptionMessageForDisplay(flattenException.InnerException, displayStackTrace);
                else if (flattenException.InnerExceptions.Count > 0)
                {
                    var stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine("Произошло " + flattenException.InnerExceptions.Count + " ошибок");
                    foreach (var exp in flattenException.InnerExceptions)
                    {
                        stringBuilder.AppendLine(GetExceptionMessageForDisplay(exp, displayStackTrace));
                    }
                    text = stringBuilder.ToString();
                }
                // Returns early so the aggregate's InnerException is not appended a second time by
                // the general step below.
                return text;
            }

            var targetInvocationException = exception as System.Reflection.TargetInvocationException;
            // The wrapper's own text is dropped completely, and only the inner exception is
            // reported.
            if (targetInvocationException != null && targetInvocationException.InnerException != null)
            {
                return GetExceptionMessageForDisplay(targetInvocationException.InnerException, displayStackTrace);
            }
            if (exception.InnerException != null)
                text = text + "InnerException: " + Environment.NewLine + GetExceptionMessageForDisplay(exception.InnerException, displayStackTrace);
            return text;
        }

        internal static string GetExeptionText(Exception exception, bool displayStackTrace, bool displayInfo)
        {
            var text = GetExceptionMessageForDisplay(exception, displayStackTrace);
            // Environment info is added once, after all the exception text, and not once per inner
            // exception.
            if (displayInfo && EnvironmentInfo != null)
                text = text + Environment.NewLine + EnvironmentInfo?.GetFormatedInfo;
            return text;
        }
        /// <summary>
        /// Every report send is followed by a log upload, whatever the send mode.
        /// </summary>
        static void SendCommonError(string text, ErrorSendMode sendMode = ErrorSendMode.SendByInternet)
        {
            SendError(text, sendMode);
            SendAllLogs();
        }
        static void SendError(string text, ErrorSendMode sendMode = ErrorSendMode.SendByInternet)
        {
            // LogOnly skips only the sending; the caller still writes the text to NLog.
            if (sendMode == ErrorSendMode.LogOnly)
                return;
            // The caller never waits for this task. A send failure goes only to the log and is not
            // sent, which keeps a failing sender from calling SendError again.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    EnvironmentInfo?.SendError(text);
                }
                catch (Exception exp)
                {
                    NlogHelp.Logger.Error(GetExceptionMessageForDisplay(exp, true));
                }
            });
        }
        /// <summary>
        /// Runs after each report and after each EnvironmentInfo assignment; when EnvironmentInfo
        /// is null the task does nothing.
        /// </summary>
        static void SendAllLogs()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                     EnvironmentInfo?.SendAllLogs();
                }
                catch (Exception exp)
                {
                    NlogHelp.Logger.Error(GetExceptionMessageForDisplay(exp, true));
                }
            });
        }
    }
    static class NlogHelp
    {
        /// <summary>
        /// One named logger shared by every report and by failures of the background tasks.
        /// </summary>
        public static NLog.Logger Logger = NLog.LogManager.GetLogger("caltabex");
    }
    /// <summary>
    /// LogOnly only stops the call to SendError; logging and the log upload still happen.
    /// </summary>
    public enum ErrorSendMode
    {
        SendByInternet,
        LogOnly
    }
}
