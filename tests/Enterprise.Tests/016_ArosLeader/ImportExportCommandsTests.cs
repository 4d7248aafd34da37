// 016: the reference import commands reach their parts; an import whose file format is unknown
// shows that it failed, and the Inform import copies its documents into the chosen folder (here
// an ICaltabexInformOperations of the test's own, so that no folder is written).
using System.Collections.Generic;
using ArosCommon;
using ArosLeader.ViewModel;
using Logger;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Sits in the same collection as other classes that set the static LoggerHelpMethods.Dialoger,
    /// so their messages never mix.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class ImportExportCommandsTests
    {
        /// <summary>
        /// Only the first InformationDialog overload records its message, and every question is
        /// answered no. The class is internal so that EstimateScreensTests can reuse it.
        /// </summary>
        internal class Dialog : IMessageDialog
        {
            public readonly List<string> Shown = new List<string>();
            public void InformationDialog(string message, IWaitDialog waitDialog) { Shown.Add(message); }
            public void InformationDialog(string message, string okText, IWaitDialog waitDialog) { }
            public bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, IWaitDialog waitDialog) => false;
            public bool ShowYesNoQuestion(string message, bool isNoDefault) => false;
            public void ShowError(string message) { }
        }

        /// <summary>
        /// Records each copy together with the folder it would go to, and returns the path
        /// unchanged, so no file is touched.
        /// </summary>
        class Inform : ICaltabexInformOperations
        {
            public readonly List<string> Copied = new List<string>();
            public string GetShortcut(int type, string shortcut, bool isUsersFolder) => null;
            public string UsersInformPath => null;
            public string CopyFileToInformFolder(string filePath, bool inUsersFolder) { Copied.Add(filePath + (inUsersFolder ? " в свою" : " в общую")); return filePath; }
            public string GetRefDocDefaultPath() => null;
            public void DocumentStart(string path) { }
        }

        [Fact]
        public void ImportsOfUnknownFormatsShowThatTheyFailed()
        {
            var dialog = new Dialog();
            LoggerHelpMethods.Dialoger = dialog;
            try
            {
                var commands = new ImportExportCommands(null);
                commands.ImportCodificatorCommand.Execute(null);
                commands.ImportIndexesCommand.Execute(null);
                commands.ImportTehPartCharges.Execute(null);
                // Both files should give a single message, and that message names Москва.ank.
                ImportExportCommands.ImportNrAndSp(new[] { "Москва.ank", "Тула.ank" });

                // Assert.Collection requires exactly these four messages, in the order the imports
                // ran.
                Assert.Collection(dialog.Shown,
                    s => Assert.Matches("(?s)^Не удалось импортировать кодификатор\\..*Формат файла обмена кодификатора неизвестен", s),
                    s => Assert.Matches("(?s)^Не удалось импортировать индексы\\..*Формат файлов индексов \\(\\.ANJ, \\.AMJ\\) неизвестен", s),
                    s => Assert.StartsWith("Не удалось импортировать начисления технической части.", s),
                    s => Assert.Matches("(?s)^Не удалось импортировать накладные расходы и сметную прибыль\\..*\\(\\.ANK\\) неизвестен: Москва\\.ank", s));
            }
            finally
            {
                LoggerHelpMethods.Dialoger = null;
            }
        }

        [Fact]
        public void InformImportCopiesEachDocumentIntoTheChosenFolder()
        {
            var inform = new Inform();
            ArosManagerInstaller.Install(inform);

            // true chooses the user's own folder, so each document is recorded with " в свою".
            ImportExportCommands.ImportInform(new[] { "СНиП.pdf", "письмо.doc" }, true);

            Assert.Equal(new[] { "СНиП.pdf в свою", "письмо.doc в свою" }, inform.Copied);
        }
    }
}
