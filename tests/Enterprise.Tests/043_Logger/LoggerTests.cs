// Tests for the exception reports of 043_Logger: what is logged through NLog, sent, shown and
// written to the text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ArosCommon;
using Logger;
using NLog;
using NLog.Config;
using NLog.Targets;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The collection keeps these tests from running alongside the others in SQLTools.Connection.
    /// They set LogManager.Configuration and the statics of LoggerHelpMethods, which the whole
    /// process shares.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class LoggerTests
    {
        /// <summary>
        /// Keeps only the message text of each event, so the assertions see each report exactly as
        /// it was composed.
        /// </summary>
        readonly MemoryTarget _log = new MemoryTarget { Layout = "${message}" };

        /// <summary>
        /// Each test gets a fresh instance and so a new configuration with an empty target, which
        /// means Logs holds only that test's events.
        /// </summary>
        public LoggerTests()
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(_log);
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Keeps the message of the two-argument InformationDialog; the other members do nothing or
        /// answer no.
        /// </summary>
        class Dialog : IMessageDialog
        {
            public string Shown;
            public void InformationDialog(string message, IWaitDialog waitDialog) { Shown = message; }
            public void InformationDialog(string message, string okText, IWaitDialog waitDialog) { }
            public bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, IWaitDialog waitDialog) => false;
            public bool ShowYesNoQuestion(string message, bool isNoDefault) => false;
            public void ShowError(string message) { }
        }

        /// <summary>
        /// Records each sent text under a lock, since sending can happen on another thread.
        /// GetFormatedInfo gives a marker whose occurrences the tests count.
        /// </summary>
        class Machine : IEnvironmentInfo
        {
            public readonly List<string> Sent = new List<string>();
            public string GetFormatedInfo => "МАШИНА";
            public void SendError(string text = "") { lock (Sent) Sent.Add(text); }
            public void SendAllLogs() { }
        }

        [Fact]
        public void PostgresErrorReportCarriesTableDetailAndSql()
        {
            var connectionString = System.Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";
            PostgresException error;
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                // The temp table lives only for this connection, and the row with id 1 makes the
                // next insert break the primary key.
                new NpgsqlCommand("CREATE TEMP TABLE logger_dup (id int PRIMARY KEY); INSERT INTO logger_dup VALUES (1)", connection).ExecuteNonQuery();
                // The exception still carries the table name, detail and SQL after the connection
                // closes, and the report below reads them from it.
                error = Assert.Throws<PostgresException>(() => new NpgsqlCommand("INSERT INTO logger_dup VALUES (1)", connection).ExecuteNonQuery());
            }

            // LogOnly writes to the log without sending, and the two strings frame the report.
            error.LogErrorMessage("начало", "конец", ErrorSendMode.LogOnly);

            // Single also proves that one call makes one log event.
            var report = _log.Logs.Single();
            Assert.StartsWith("начало", report);
            Assert.Contains("TableName: logger_dup", report);
            Assert.Contains("Detail: " + error.Detail, report);
            // The failing SQL is followed directly by a new line and the details heading.
            Assert.Contains("ErrorSql: INSERT INTO logger_dup VALUES (1)" + System.Environment.NewLine + "Подробная информация:", report);
            Assert.EndsWith("конец", report);
        }

        [Fact]
        public void FailingMessageDelegateIsReplacedByItsError()
        {
            // The message delegate throws, so logging must go on and use that error instead.
            new InvalidOperationException("исходная").LogErrorMessageFunc(() => throw new ArgumentException("сообщение не собрано"), null, ErrorSendMode.LogOnly);

            // Both the delegate's error and the original exception end up in the one entry.
            Assert.Contains("сообщение не собрано", _log.Logs.Single());
            Assert.Contains("исходная", _log.Logs.Single());
        }

        [Fact]
        public void AggregateIsFlattenedAndInnerChainWrittenOnce()
        {
            // Two inner exceptions, the first with an inner exception of its own.
            var error = new AggregateException(new Exception("первая", new Exception("вложенная")), new Exception("вторая"));

            error.LogErrorMessage(sendMode: ErrorSendMode.LogOnly);

            var report = _log.Logs.Single();
            // The heading gives the count of inner exceptions, 2.
            Assert.Contains("Произошло 2 ошибок", report);
            // Splitting on the word and dropping the first piece leaves one piece per occurrence,
            // so this proves the nested message is written exactly once.
            Assert.Single(report.Split(new[] { "вложенная" }, StringSplitOptions.None).Skip(1));
        }

        [Fact]
        public void LogOnlySendsNothingAndEnvironmentIsAddedOnce()
        {
            var environment = new Machine();
            // The static is reset in finally, or later code would send through this object.
            LoggerHelpMethods.EnvironmentInfo = environment;
            try
            {
                // This exception is logged but never sent.
                new Exception("не отправлять").LogErrorMessage(sendMode: ErrorSendMode.LogOnly);
                // Default mode sends, and the send is not awaited, hence the wait below.
                new Exception("отправить", new Exception("внутри")).LogErrorMessage();

                // Polls for up to five seconds until the first send arrives.
                SpinWait.SpinUntil(() => { lock (environment.Sent) return environment.Sent.Count > 0; }, 5000);
                lock (environment.Sent)
                    Assert.Contains("отправить", environment.Sent.Single());
                // Logs[1] is the second report. The marker appears in it once, so the environment
                // info is not added twice.
                Assert.Single(_log.Logs[1].Split(new[] { "МАШИНА" }, StringSplitOptions.None).Skip(1));
            }
            finally
            {
                LoggerHelpMethods.EnvironmentInfo = null;
            }
        }

        [Fact]
        public void FormErrorGoesToTextFileAndDialogWithoutDetails()
        {
            var dialog = new Dialog();
            LoggerHelpMethods.Dialoger = dialog;
            try
            {
                // The assertion below expects the text file to begin with this line.
                Log.MessageToTextFile("Имя файла: a.xml", false);

                // Logs the error with details, writes it to the text file and shows the dialog;
                // the two strings describe the action and the error.
                Log.FormErrorAndClose(new IOException("нет доступа"), true, false, "Выполняется чтение таблиц", "Ошибка чтения XML файла.");

                // The file lies in ArosLeader\logs under the local application data folder.
                var file = File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "ArosLeader", "logs", "messages.txt"));
                Assert.StartsWith("Имя файла: a.xml", file);
                Assert.Contains("нет доступа", file);
                // The log entry carries the stack trace while the dialog text does not, though
                // both name the error.
                Assert.Contains("StackTrace:", _log.Logs.Single());
                Assert.Contains("нет доступа", dialog.Shown);
                Assert.DoesNotContain("StackTrace:", dialog.Shown);
            }
            finally
            {
                LoggerHelpMethods.Dialoger = null;
            }
        }
    }
}
