/*
 * Groups the import and export commands that a local estimate exposes for common references,
 * indexes, codificators, NrAndSp, Inform, formulas and technical-part charges. Each command is an
 * ICommand property with a private setter, and most have a private CanExecute and Execute pair.
 * The constructor keeps the root and makes every command. Every CanExecute method returns true;
 * the common references' import and export open the reference-book XML dialog (058); the other
 * imports run their parts (028's codificator, 056's NR and SP, the formula reference, the Inform
 * folder), and an import whose file format is unknown shows that it failed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Logger;
using ZalviRix;
using CaltabexCommonWpf.BaseViewModel;
using CaltabexCommonWpf.Commands;
using BrisaZo;
using ElneRa;

namespace ArosLeader.ViewModel
{
    public class ImportExportCommands : SimpleVM
    {
        #region fields
        private IVmDockRootWindow _root;
        #endregion
        #region constructors
        public ImportExportCommands(IVmDockRootWindow root)
        {
            Root = root;
            ImportIndexesCommand = new BaseCommand(ExecuteImportIndexesCommand, CanExecuteImportIndexesCommand);
            ImportCodificatorCommand = new BaseCommand(ExecuteImportCodificatorCommand, CanExecuteImportCodificatorCommand);
            ImportNrAndSpCommand = new BaseCommand(ExecuteImportNrAndSpCommand, () => true);
            ImportInformCommand = new BaseCommand(ExecuteImportInformCommand, () => true);
            ImportCommonReferencesCommand = new BaseCommand(ExecuteImportCommonReferencesCommand, CanExecuteImportCommonReferencesCommand);
            ImportFormulaReferenceCommand = new BaseCommand(ExecuteImportFormulaReferenceCommand, CanExecuteImportFormulaReferenceCommand);
            ImportTehPartCharges = new BaseCommand(ExecuteImportTehPartCharges, CanExecuteImportTehPartCharges);
            ExportCommonReferencesCommand = new BaseCommand(ExecuteExportCommonReferencesCommand, CanExecuteExportCommonReferencesCommand);
        }
        #endregion
        #region properties

        private IVmDockRootWindow Root
        {
            get
            {
                return _root;
            }
            set
            {
                _root = value;
            }
        }
        #endregion

        #region public commands
        #region import
        #region FormulaReference

        /// <summary>
        /// This always returns true, so this predicate never disables the command.
        /// </summary>
        private bool CanExecuteImportFormulaReferenceCommand()
        {
            return true;
        }

        private void ExecuteImportFormulaReferenceCommand()
        {
            Import("справочник формул", () => ((VmFormulaReference)Root.DockWindowCreator.CreateFormulaReference()).ImportLight());
        }

        #endregion

        #region ImportNrAndSpCommand

        /// <summary>
        /// NrAndSp and Inform have only an Execute method here, with no CanExecute method.
        /// </summary>
        private void ExecuteImportNrAndSpCommand()
        {
            var dialog = new NrAndSpImportDialog();
            if (dialog.ShowDialog() == true)
                ImportNrAndSp(dialog.FileNames);
        }

        /// <summary>
        /// Reads each picked file through 056's import of overhead and profit.
        /// </summary>
        internal static void ImportNrAndSp(string[] fileNames)
        {
            Import("накладные расходы и сметную прибыль", () => Array.ForEach(fileNames, ArosLi.Import.Charges.Import));
        }

        #endregion

        #region ImportInformCommand

        private void ExecuteImportInformCommand()
        {
            var dialog = new InformImportSettingsDialog();
            if (dialog.ShowDialog() == true)
                Import("справочную информацию", () => ImportInform(dialog.FileNames, dialog.InUsersFolder));
        }

        /// <summary>
        /// Copies each file into the shared or the user's folder of reference information.
        /// </summary>
        internal static void ImportInform(string[] fileNames, bool inUsersFolder)
        {
            foreach (var fileName in fileNames)
                ArosManager.Default.InformOperations.CopyFileToInformFolder(fileName, inUsersFolder);
        }

        #endregion

        #region ImportIndexesCommand

        private bool CanExecuteImportIndexesCommand()
        {
            return true;
        }

        private void ExecuteImportIndexesCommand()
        {
            ImportIndexes();
        }

        /// <summary>
        /// The index files' format is not in the repository, so the import refuses (the indexes
        /// screen's import too).
        /// </summary>
        internal static void ImportIndexes()
        {
            Import("индексы", () => throw new NotSupportedException("Формат файлов индексов (" + SExport_LiIndexIO.AnjExtension + ", " + SExport_LiIndexIO.AmjExtension + ") неизвестен."));
        }

        #endregion

        #region ImportCodificatorCommand

        private bool CanExecuteImportCodificatorCommand()
        {
            return true;
        }

        private void ExecuteImportCodificatorCommand()
        {
            Import("кодификатор", () => new Codificator13.ViewModel.Commands.ImportCodificatorCommand().Execute(null));
        }
        #endregion
        #endregion

        /// <summary>
        /// Only code inside this class can assign these auto-properties because their setters are
        /// private; the constructor assigns each.
        /// </summary>
        public ICommand ImportIndexesCommand
        {
            get;
            private set;
        }

        public ICommand ImportCodificatorCommand
        {
            get;
            private set;
        }

        public ICommand ImportNrAndSpCommand
        {
            get;
            private set;
        }

        public ICommand ImportInformCommand
        {
            get;
            private set;
        }

        public ICommand ImportCommonReferencesCommand
        {
            get;
            private set;
        }

        public ICommand ImportFormulaReferenceCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// This name has no Command suffix, so a binding path must use ImportTehPartCharges
        /// exactly.
        /// </summary>
        public ICommand ImportTehPartCharges
        {
            get;
            private set;
        }

        #region НаценкиТехЧасти
        private bool CanExecuteImportTehPartCharges()
        {
            return true;
        }

        private void ExecuteImportTehPartCharges()
        {
            Import("начисления технической части", () => throw new NotSupportedException("Формат файла начислений технической части неизвестен."));
        }

        #endregion

        /// <summary>
        /// Runs one import; a failure is logged and shown through the program's message dialog.
        /// </summary>
        private static void Import(string what, Action import)
        {
            try
            {
                import();
            }
            catch (Exception ex)
            {
                ex.ShowErrorMessage("Не удалось импортировать " + what + ".");
            }
        }

        #region ImportCommonReferencesCommand
        private bool CanExecuteImportCommonReferencesCommand()
        {
            return true;
        }

        private void ExecuteImportCommonReferencesCommand()
        {
            xArosSprComWriteRead.SprXml.Read();
        }
        #endregion
        #region ExportCommonReferencesCommand
        public ICommand ExportCommonReferencesCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// default for the Visibility enum is Visible, so the export entry is always shown.
        /// </summary>
        public Visibility ExportCommonReferencesVisibility
        {
            get
            {
                return default;
            }
        }

        private bool CanExecuteExportCommonReferencesCommand()
        {
            return true;
        }

        private void ExecuteExportCommonReferencesCommand()
        {
            xArosSprComWriteRead.SprXml.Write(xArosSprComWriteRead.SprXml.CrSpr.All);
        }
        #endregion
        #endregion
    }
}
