/*
 * Serves as the view model behind the formula reference panel. It derives from
 * VmCaltabexViewConnector, overriding its dispose, select-current-cell and update-all-buttons hooks,
 * and exposes AbstractCommand properties for the panel's buttons and menu items to bind to.
 * InitCommands builds every command as a RelayCommand that pairs an execute method with a
 * can-execute predicate, so it has to run before the view reads those properties, or the bindings
 * find null. The five display-mode flags always read true, and the button visibilities and Icon
 * are get-only values the view reads.
 */
using BelsaTia.ViewModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;
using ZalviRix;
using ElneRa;
using Logger;

namespace ArosLeader.ViewModel
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class VmFormulaReference : VmCaltabexViewConnector, IVmDockFormulaReferense
    {
        /// <summary>
        /// Get-only auto-property, so by the rules of the language it can only be assigned in a
        /// constructor of this class.
        /// </summary>
        public ImageSource Icon { get; }

        /// <summary>
        /// Made by the dock window creator.
        /// </summary>
        public VmFormulaReference(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Формулы";
            // The formula folders (F_PATH) as a tree beside the list of the chosen folder's
            // subfolders.
            _control = SprTreeView.SprTreeListControl.FormulaFolders(root.DragBuffer);
            _control.OnUpdateAllButtons += ControlOnUpdateAllButtons;
            _control.List.Exit += (s, e) => Close();
            HostControl(_control);
            InitCommands();
        }

        private readonly SprTreeView.SprTreeListControl _control;

        /// <summary>
        /// What the formula reference's exchange file is missing.
        /// </summary>
        private const string UnknownExchangeFile = "Формат файла обмена справочника формул неизвестен.";

        #region Private Methods
        private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }

        #endregion Private Methods

        #region Aros viewing view model

        protected override void CaltabexViewDispose()
        {
            _control.OnUpdateAllButtons -= ControlOnUpdateAllButtons;
            _control.Dispose();
        }

        protected override void CaltabexViewSelectCurrentCell()
        {
            _control.SelectCurrentCell();
        }
        
        #endregion

        /// <summary>
        /// Each RelayCommand wraps two lambdas that ignore the command parameter, so a
        /// CommandParameter set in XAML never reaches the Execute or CanExecute methods. Each
        /// command is built independently of the others, so the order of these assignments does not
        /// matter. Calling this method again replaces every command object, and bindings that
        /// already hold the old instances keep them.
        /// </summary>
        public void InitCommands()
        {
            HideShowTreeCommand = new RelayCommand(arg => ExecuteHideShowTreeCommand(), arg => CanExecuteHideShowTreeCommand());
            UpCommand = new RelayCommand(arg => ExecuteUpCommand(), arg => CanExecuteUpCommand());
            AddFolderCommand = new RelayCommand(arg => ExecuteAddFolderCommand(), arg => CanExecuteAddFolderCommand());
            AddItemCommand = new RelayCommand(arg => ExecuteAddItemCommand(), arg => CanExecuteAddItemCommand());
            EditCommand = new RelayCommand(arg => ExecuteEditCommand(), arg => CanExecuteEditCommand());
            DeleteCommand = new RelayCommand(arg => ExecuteDeleteCommand(), arg => CanExecuteDeleteCommand());
            DoubleCommand = new RelayCommand(arg => ExecuteDoubleCommand(), arg => CanExecuteDoubleCommand());
            ImportCommand = new RelayCommand(arg => ExecuteImportCommand(), arg => CanExecuteImportCommand());
            ExportCommand = new RelayCommand(arg => ExecuteExportCommand(), arg => CanExecuteExportCommand());
            // The five display-mode commands get a literal true predicate instead of a CanExecute
            // method, so nothing can disable them.
            ShortNameCommand = new RelayCommand(arg => ExecuteShortNameCommand(), arg => true);
            MultiLineShortNameCommand = new RelayCommand(arg => ExecuteMultiLineShortNameCommand(), arg => true);
            AutoSizeCommand = new RelayCommand(arg => ExecuteAutoSizeCommand(), arg => true);
            UserSizeCommand = new RelayCommand(arg => ExecuteUserSizeCommand(), arg => true);
            DefaultSizeCommand = new RelayCommand(arg => ExecuteDefaultSizeCommand(), arg => true);
        }

        /// <summary>
        /// Like every CanExecute method in this class, this returns true, so WPF keeps the bound
        /// control enabled whenever it re-queries the command.
        /// </summary>
        private bool CanExecuteExportCommand() => true;

        private void ExecuteExportCommand()
        {
            new NotSupportedException(UnknownExchangeFile).ShowErrorMessage("Не удалось экспортировать справочник формул.");
        }

        private bool CanExecuteImportCommand() => true;

        private void ExecuteImportCommand()
        {
            try
            {
                ImportLight();
            }
            catch (NotSupportedException ex)
            {
                ex.ShowErrorMessage("Не удалось импортировать справочник формул.");
            }
        }

        private void ExecuteDefaultSizeCommand()
        {
            _control.SetColumnsSize(DataGridViewAutoSizeColumnMode.Fill);
        }

        private void ExecuteUserSizeCommand()
        {
            _control.SetColumnsSize(DataGridViewAutoSizeColumnMode.None);
        }

        private void ExecuteAutoSizeCommand()
        {
            _control.SetColumnsSize(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void ExecuteMultiLineShortNameCommand()
        {
            _control.SetTemplateShownData(null, LeaderSettings.ShortNameMode.MultiLineShortName);
        }

        private void ExecuteShortNameCommand()
        {
            _control.SetTemplateShownData(null, LeaderSettings.ShortNameMode.ShortName);
        }

        private bool CanExecuteDoubleCommand() => true;

        private void ExecuteDoubleCommand()
        {
            _control.ExecuteCommand(CommandType.Double);
        }

        private bool CanExecuteDeleteCommand() => true;

        private void ExecuteDeleteCommand()
        {
            _control.ExecuteCommand(CommandType.Delete);
        }

        private bool CanExecuteEditCommand() => true;

        private void ExecuteEditCommand()
        {
            _control.ExecuteCommand(CommandType.Edit);
        }

        private bool CanExecuteAddItemCommand() => true;

        private void ExecuteAddItemCommand()
        {
            // F_PATH keeps the folders only: the formulas themselves have no table in the program's structure.
            LoggerHelpMethods.Dialoger?.InformationDialog("Формулу добавить нельзя: в структуре базы программы нет таблицы формул, F_PATH хранит только папки.", null);
        }

        private bool CanExecuteAddFolderCommand() => true;

        private void ExecuteAddFolderCommand()
        {
            _control.ExecuteCommand(CommandType.AddGroup);
        }

        private bool CanExecuteUpCommand() => true;

        private void ExecuteUpCommand()
        {
            _control.Up();
        }

        private bool CanExecuteHideShowTreeCommand() => true;

        private void ExecuteHideShowTreeCommand()
        {
            _control.ExecuteCommand(CommandType.HideShowTree);
        }

        #region Properties

        /// <summary>
        /// The setters are public, but within this class only InitCommands assigns these
        /// properties.
        /// </summary>
        public AbstractCommand HideShowTreeCommand { get; set; }

        public AbstractCommand UpCommand { get; set; }

        public AbstractCommand AddFolderCommand { get; set; }

        public AbstractCommand AddItemCommand { get; set; }

        public AbstractCommand EditCommand { get; set; }

        public AbstractCommand DeleteCommand { get; set; }

        public AbstractCommand DoubleCommand { get; set; }

        public AbstractCommand ImportCommand { get; set; }

        public AbstractCommand ExportCommand { get; set; }

        public AbstractCommand ShortNameCommand { get; set; }

        public AbstractCommand MultiLineShortNameCommand { get; set; }

        public AbstractCommand AutoSizeCommand { get; set; }

        public AbstractCommand UserSizeCommand { get; set; }

        public AbstractCommand DefaultSizeCommand { get; set; }

        /// <summary>
        /// The getter returns true whatever was last assigned, and the setter accepts a value from
        /// a two-way binding without storing it, so every mode reads as selected.
        /// </summary>
        public bool ShortNameModeSelect
        {
            get { return true; }

            set { }
        }

        public bool MultiLineShortNameModeSelect
        {
            get { return true; }

            set { }
        }

        public bool AutoSizeModeSelect
        {
            set {  }

            get { return true; }
        }

        public bool UserSizeModeSelect
        {
            set {  }

            get { return true; }
        }

        public bool DefaultSizeModeSelect
        {
            set {}

            get { return true; }
        }

        /// <summary>
        /// The seven button visibilities are get-only, so a binding can only read them; they cannot
        /// change after construction.
        /// </summary>
        public System.Windows.Visibility AddFolderButtonVisibility { get; }

        public System.Windows.Visibility AddItemButtonVisibility { get; }

        public System.Windows.Visibility EditButtonVisibility { get; }

        public System.Windows.Visibility DeleteButtonVisibility { get; }

        public System.Windows.Visibility DoubleButtonVisibility { get; }

        public System.Windows.Visibility ImportButtonVisibility { get; }

        public System.Windows.Visibility ExportButtonVisibility { get; }

        #endregion

        /// <summary>
        /// The formula reference's exchange file has no known format, so the import refuses.
        /// </summary>
        public void ImportLight()
        {
            throw new NotSupportedException(UnknownExchangeFile);
        }

        /// <summary>
        /// Overrides the base class hook, which the base class is expected to call when button
        /// states need refreshing.
        /// </summary>
        protected override void UpdateAllButtons()
        {
        }
    }
}
