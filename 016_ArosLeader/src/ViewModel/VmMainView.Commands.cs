/*
 * View model for the reference-type list, built on VmCaltabexViewConnector. It exposes its commands as
 * AbstractCommand properties, keeps a private CanExecute and Execute pair for each command, and
 * overrides the base hooks for cell selection, disposal and button refresh. InitCommands, run by
 * the constructor, makes every command.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;

namespace ArosLeader.ViewModel
{
    public class TypeSystemReferense : VmCaltabexViewConnector
    {
        /// <summary>
        /// Made by the dock window creator.
        /// </summary>
        public TypeSystemReferense(ElneRa.IVmDockRootWindow root)
            : base(root)
        {
            Title = "Типы систем";
            InitCommands();
            // The types of systems (REF_TYPE_SYSTEM of the program's database) the screen shows and changes.
            View = new SprView2Control(root.DragBuffer, "REF_TYPE_SYSTEM");
            View.JoinScreen(() => CloseCommand.Execute(null));
            HostControl(View);
        }

        internal SprView2Control View { get; }

        #region Events
        /// <summary>
        /// Matches the EventHandler signature, so it can subscribe to an update-buttons event; it
        /// changes no state.
        /// </summary>
        private void ViewOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Always returns null, so a binding to it gets no image.
        /// </summary>
        public ImageSource Icon
        {
            get { return null; }
        }
        #endregion

        #region Extra Commands

        #endregion

        #region ICommand actions for commands

        #region AddGroupCommand
        public AbstractCommand AddGroupCommand { get; set; }

        private void InitCommands()
        {
            AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
            EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
            DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
            UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
            RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
            RefreshCommand = new AbstractCommand("RefreshCommand", o => ExecuteRefreshCommand(), o => CanExecuteRefreshCommand());
            FindCommand = new AbstractCommand("FindCommand", o => ExecuteFindCommand(), o => CanExecuteFindCommand());
        }

        /// <summary>
        /// Returns true unconditionally, so this check never disables Find; the other CanExecute
        /// methods below behave the same way.
        /// </summary>
        private bool CanExecuteFindCommand()
        {
            return true;
        }

        private void ExecuteFindCommand()
        {
            View.ExecuteFind();
        }

        private bool CanExecuteRefreshCommand()
        {
            return true;
        }

        private void ExecuteRefreshCommand()
        {
            View.ExecuteRefreshRows();
        }

        private bool CanExecuteRedoCommand()
        {
            return true;
        }

        private void ExecuteRedoCommand()
        {
            View.ExecuteRedo();
        }

        private bool CanExecuteUndoCommand()
        {
            return true;
        }

        private void ExecuteUndoCommand()
        {
            View.ExecuteUndo();
        }

        private bool CanExecuteDeleteCommand()
        {
            return true;
        }

        private void ExecuteDeleteCommand()
        {
            View.ExecuteDelete();
        }

        private bool CanExecuteEditCommand()
        {
            return true;
        }

        private void ExecuteEditCommand()
        {
            View.ExecuteEdit();
        }

        private bool CanExecuteAddGroupCommand()
        {
            return true;
        }

        /// <summary>
        /// The table has no groups: a new type of system is added as a row.
        /// </summary>
        private void ExecuteAddGroupCommand()
        {
            View.CreateNewRow();
        }
        #endregion

        #region AddItemCommand
       #endregion
        #endregion
        #region Related Cells

        /// <summary>
        /// Like AddGroupCommand, these are auto-properties with public setters, filled by
        /// InitCommands.
        /// </summary>
        public AbstractCommand EditCommand { get; set; }

        public AbstractCommand DeleteCommand { get; set; }

        public AbstractCommand UndoCommand { get; set; }

        public AbstractCommand RedoCommand { get; set; }

        public AbstractCommand RefreshCommand { get; set; }

        public AbstractCommand FindCommand { get; set; }

        #endregion

        /// <summary>
        /// The cell-selection and disposal hooks go to the hosted list; the button refresh changes no state here.
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
        {
            View.SelectCurrentCell();
        }
        protected override void CaltabexViewDispose()
        {
            View.Dispose();
        }
        protected override void UpdateAllButtons()
        {
        }
    }
}
