/*
 * View model for the contracts window, built on VmCaltabexMarkableViewConnector, which adds marking to
 * the usual view connector. It publishes twelve AbstractCommand properties, each with a private
 * CanExecute and Execute pair, and overrides the marking, disposal, cell-selection and
 * button-refresh hooks. Every CanExecute here returns true, so command availability never depends
 * on view state. InitCommands, run by the constructor, makes every command.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;
using BriveTix;

namespace ArosLeader.ViewModel
{
    /// <summary>
    /// Only unmark-all overrides its CanExecute here; mark-all and mark-one override just the
    /// Execute side, so any enabling check for them comes from the base class.
    /// </summary>
    public class VmArosDogovorsWindow : VmCaltabexMarkableViewConnector
    {
        /// <summary>
        /// Made by the dock window creator.
        /// </summary>
        public VmArosDogovorsWindow(ElneRa.IVmDockRootWindow root)
            : base(root)
        {
            Title = "Договоры";
            InitCommands();
            // The contracts and their groups (AGREEMENT of the program's database) the screen shows and changes.
            View = new SprView2Control(root.DragBuffer, "AGREEMENT");
            View.JoinScreen(() => CloseCommand.Execute(null));
            HostControl(View);
        }

        internal SprView2Control View { get; }

        private bool _wordWrap;

        #region Events
        /// <summary>
        /// Has the shape of a handler for an event that carries ControlOpenEventArgs; it reads
        /// nothing from the arguments.
        /// </summary>
        private void ControlOnOpenDocument(object sender, ControlOpenEventArgs controlOpenEventArgs)
        {
        }

        /// <summary>
        /// Matches EventHandler; it neither calls UpdateAllButtons nor changes any state.
        /// </summary>
        private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Always returns null, so bound image targets get no image.
        /// </summary>
        public ImageSource Icon
        {
            get { return null; }
        }

        /// <summary>
        /// All command properties are auto-implemented with public setters and start as null.
        /// </summary>
        public AbstractCommand SelectCommand { get; set; }

        public AbstractCommand AddGroupCommand { get; set; }

        public AbstractCommand AddItemCommand { get; set; }

        public AbstractCommand EditCommand { get; set; }

        public AbstractCommand DeleteCommand { get; set; }

        public AbstractCommand DoubleCommand { get; set; }

        public AbstractCommand PrintCommand { get; set; }

        public AbstractCommand FindCommand { get; set; }

        public AbstractCommand UndoCommand { get; set; }

        public AbstractCommand RedoCommand { get; set; }

        public AbstractCommand RefreshCommand { get; set; }

        public AbstractCommand WordWrapCommand { get; set; }

        #endregion

        #region Actions

        /// <summary>
        /// Disposal releases the hosted list; selecting the current cell focuses it.
        /// </summary>
        protected override void CaltabexViewDispose()
        {
            View.Dispose();
        }

        protected override void CaltabexViewSelectCurrentCell()
        {
            View.SelectCurrentCell();
        }
        #endregion

        #region ICommand actions for commands

        #region InitCommands
        /// <summary>
        /// Makes every command, each pairing its Execute with its CanExecute.
        /// </summary>
        private void InitCommands()
        {
            SelectCommand = new AbstractCommand("SelectCommand", o => ExecuteSelectCommand(), o => CanExecuteSelectCommand());
            AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
            AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
            EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
            DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
            DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
            PrintCommand = new AbstractCommand("PrintCommand", o => ExecutePrintCommand(), o => CanExecutePrintCommand());
            FindCommand = new AbstractCommand("FindCommand", o => ExecuteFindCommand(), o => CanExecuteFindCommand());
            UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
            RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
            RefreshCommand = new AbstractCommand("RefreshCommand", o => ExecuteRefreshCommand(), o => CanExecuteRefreshCommand());
            WordWrapCommand = new AbstractCommand("WordWrapCommand", o => ExecuteWordWrapCommand(), o => CanExecuteWordWrapCommand());
        }
        #endregion

        #region UnMarkAllCommand
        /// <summary>
        /// Returning true keeps unmark-all enabled even when nothing is marked.
        /// </summary>
        protected override bool CanExecuteUnMarkAllCommand()
        {
            return true;
        }

        protected override void ExecuteUnMarkAllCommand()
        {
            View.ExecuteUnMarkAll();
        }
        #endregion

        #region MarkAllCommand
        protected override void ExecuteMarkAllCommand()
        {
            View.ExecuteMarkAll();
        }
        #endregion

        #region MarkOneCommand
        protected override void ExecuteMarkOneCommand()
        {
            View.ExecuteMarkRow();
        }
        #endregion

        #region PrintCommand
        /// <summary>
        /// Print stays enabled whatever the selection or data.
        /// </summary>
        private bool CanExecutePrintCommand()
        {
            return true;
        }

        private void ExecutePrintCommand()
        {
            // The contract's print templates and the RTF contract service are not in the repository.
            Logger.LoggerHelpMethods.Dialoger?.InformationDialog("Не удалось напечатать договор: шаблоны договоров и сервер печати не подключены.", null);
        }
        #endregion

        #region WordWrapCommand
        /// <summary>
        /// Word wrap can always be toggled; each toggle flips the screen's wrap flag.
        /// </summary>
        private bool CanExecuteWordWrapCommand()
        {
            return true;
        }

        private void ExecuteWordWrapCommand()
        {
            _wordWrap = !_wordWrap;
            View.ExecuteWordWrapCommand(_wordWrap);
        }
        #endregion

        #region RefreshCommand
        private bool CanExecuteRefreshCommand()
        {
            return true;
        }

        private void ExecuteRefreshCommand()
        {
            View.ExecuteRefreshRows();
        }
        #endregion

        #region RedoCommand
        private bool CanExecuteRedoCommand()
        {
            return true;
        }

        private void ExecuteRedoCommand()
        {
            View.ExecuteRedo();
        }
        #endregion

        #region UndoCommand
        private bool CanExecuteUndoCommand()
        {
            return true;
        }

        private void ExecuteUndoCommand()
        {
            View.ExecuteUndo();
        }
        #endregion

        #region FindCommand
        private bool CanExecuteFindCommand()
        {
            return true;
        }

        private void ExecuteFindCommand()
        {
            View.ExecuteFind();
        }
        #endregion

        #region DoubleCommand
        private bool CanExecuteDoubleCommand()
        {
            return true;
        }

        private void ExecuteDoubleCommand()
        {
            View.ExecuteDouble();
        }
        #endregion

        #region DeleteCommand
        /// <summary>
        /// Delete is allowed even with no current row, because the check inspects nothing.
        /// </summary>
        private bool CanExecuteDeleteCommand()
        {
            return true;
        }

        private void ExecuteDeleteCommand()
        {
            View.ExecuteDelete();
        }
        #endregion

        #region EditCommand
        private bool CanExecuteEditCommand()
        {
            return true;
        }

        private void ExecuteEditCommand()
        {
            View.ExecuteEdit();
        }
        #endregion

        #region AddItemCommand
        private bool CanExecuteAddItemCommand()
        {
            return true;
        }

        private void ExecuteAddItemCommand()
        {
            View.CreateNewRow();
        }

        #endregion

        #region AddGroupCommand
        private bool CanExecuteAddGroupCommand()
        {
            return true;
        }

        private void ExecuteAddGroupCommand()
        {
            View.CreateNewEstimateRow(ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate.EnumCompositeEstimateRowType.GROUP);
        }

        #endregion

        #region SelectCommand
        private bool CanExecuteSelectCommand()
        {
            return true;
        }

        private void ExecuteSelectCommand()
        {
            View.ExecuteSelect();
        }
        #endregion

        #endregion

        #region ICommand event initiators for commands

        /// <summary>
        /// Overrides the base button-refresh hook without touching any command.
        /// </summary>
        protected override void UpdateAllButtons()
        {
        }

        #endregion
    }
}
