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
        }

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
        }

        private bool CanExecuteRefreshCommand()
        {
            return true;
        }

        private void ExecuteRefreshCommand()
        {
        }

        private bool CanExecuteRedoCommand()
        {
            return true;
        }

        private void ExecuteRedoCommand()
        {
        }

        private bool CanExecuteUndoCommand()
        {
            return true;
        }

        private void ExecuteUndoCommand()
        {
        }

        private bool CanExecuteDeleteCommand()
        {
            return true;
        }

        private void ExecuteDeleteCommand()
        {
        }

        private bool CanExecuteEditCommand()
        {
            return true;
        }

        private void ExecuteEditCommand()
        {
        }

        private bool CanExecuteAddGroupCommand()
        {
            return true;
        }

        private void ExecuteAddGroupCommand()
        {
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
        /// These overrides of the base class hooks change no state here.
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
        {

        }
        protected override void CaltabexViewDispose()
        {
        }
        protected override void UpdateAllButtons()
        {
        }
    }
}
