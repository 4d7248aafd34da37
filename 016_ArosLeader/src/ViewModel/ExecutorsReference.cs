/*
 * Drives the executors reference grid: its command properties are plain settable properties, and
 * its private Execute and CanExecute pairs hand the work to ViewState.ViewControl after the
 * control's IsAllow checks pass. Export collects the grid's parent id, column headers and
 * undeleted rows into export settings; import only shows an in-progress notice. The mark commands
 * reset the markers state for their action and then change the marks in the control.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows.Controls;
using System.Windows.Input;
using VelraTro;
using ArosLeader.Models.ControlActions.DataGridLocal.Commands;
using MellaTix;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.TreeAllSpr;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.TreeAllSpr.User_Control;
using ElneRa;
using DaNet25f.Data;
using DefVedControls;
using Logger;
using BriveTix;

namespace ArosLeader.ViewModel
{
	public class ExecutorsReference : VmCaltabexMarkableViewConnector
	{
		#region ArosViewInterface

		/// <summary>
		/// Always returns null, so this view model supplies no tab icon.
		/// </summary>
		public System.Windows.Media.ImageSource Icon
		{
			get { return null; }
		}

		private void ViewOnOnClickExecuted(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
		}

		private void OnSelectTabSelectionChanged(object sender, SelectionChangedEventArgs eventArgs)
		{
			UpdateAllButtons();
		}

		private void UpdateUndoRedo()
		{
			
		}

		/// <summary>
		/// Detaches the click handler and the tab SelectionChanged handler, so neither calls back
		/// into this view model after disposal.
		/// </summary>
		protected override void CaltabexViewDispose()
		{
			ViewState.ViewControl.ClickEvent -= ViewOnOnClickExecuted;

            ViewState.TabControl.SelectionChanged -= OnSelectTabSelectionChanged;
			(ViewState.ViewControl as IDisposable)?.Dispose();
		}

        /// <summary>
        /// Only a ColumnIndexControl refreshes its current row; other control types are left as
        /// they are.
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
		{
            if (ViewState.ViewControl is ColumnIndexControl)
                (ViewState.ViewControl as ColumnIndexControl)?.ExecuteRefreshRow();
		}

        #endregion

        #region Commands

        #region ExportCommand

        public System.Windows.Input.ICommand AddCommand { get; set; }

        public System.Windows.Input.ICommand DoubleCommand { get; set; }

        public System.Windows.Input.ICommand EditCommand { get; set; }

        public System.Windows.Input.ICommand DeleteCommand { get; set; }

        public System.Windows.Input.ICommand RefreshCommand { get; set; }

        public CaltabexCommonWpf.Commands.AbstractCommand UndoCommand { get; set; }

        public CaltabexCommonWpf.Commands.AbstractCommand RedoCommand { get; set; }

        public System.Windows.Input.ICommand ImportCommand { get; set; }

        public System.Windows.Input.ICommand ExportCommand { get; set; }

        /// <summary>
        /// Starts as true, so a new instance reports itself as selected.
        /// </summary>
        public override bool IsSelected { get; set; } = true;

		private bool CanExecuteExportCommand()
		{
			return true;
		}

        /// <summary>
        /// Экспорт грида
        /// </summary>
		private void ExecuteExportCommand()
		{
			// Unlike the estimate list, export here builds its own settings from the grid filler's
			// parent id, every column header turned into a string, and the rows not marked
			// deleted.
			var exportManager = GridManagers.ExportManager(ViewState.ViewControl);

            var exportData = new StandartExportSettings(GridHolder.GridFillerManager.GetParentIDForExport(),
                ViewState.ViewControl.GridView.GridView.Columns.ConvertToList(column => column.Header.ToString()), ViewState.ViewControl.GetUnDeletedRows());

            exportManager.ExportTo(exportData);
		}

		#endregion

		#region ImportCommand

		private bool CanExecuteImportCommand()
		{
			return true;
		}

		/// <summary>
		/// Import performs no import; it only shows the in-progress notice.
		/// </summary>
		private void ExecuteImportCommand()
		{
			VmControlsOperations.ShowInProgress();
		}
		#endregion ImportCommand

		#region MarkCommands

		/// <summary>
		/// The markers state is reset for the action before the control marks the row; ViewControl
		/// is used without a null check.
		/// </summary>
		protected override void ExecuteMarkOneCommand()
		{
            ViewModelState.ResetViewModelMarkersState(CommandAction.MarkOneCommand);
            ViewState.ViewControl.ExecuteMarkRow();
		}

		protected override void ExecuteUnMarkAllCommand()
        {
            ViewModelState.ResetViewModelMarkersState(CommandAction.UnMarkAllCommand);

            ViewState.ViewControl.ExecuteUnMarkAll();
		}

		protected override void ExecuteMarkAllCommand()
		{
            ViewModelState.ResetViewModelMarkersState(CommandAction.MarkAllCommand);

            ViewState.ViewControl.ExecuteMarkAll();
		}

        #endregion

        #region RedoCommand

        private bool CanExecuteRedoCommand()
		{
			return true;
		}

		/// <summary>
		/// Redo and undo share the same guard and then call UpdateUndoRedo after the control acts.
		/// </summary>
		private void ExecuteRedoCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteRedo())
				return;

			ViewState.ViewControl.ExecuteRedo();

			UpdateUndoRedo();
		}

		#endregion

		#region UndoCommand

		private bool CanExecuteUndoCommand()
		{
			return true;
		}

		private void ExecuteUndoCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteUndo())
				return;

			ViewState.ViewControl.ExecuteUndo();

			UpdateUndoRedo();
		}
        #endregion

        #region RefreshCommand

        private bool CanExecuteRefreshCommand()
		{
			return true;
		}

		/// <summary>
		/// After the rows are refreshed, focus goes back to the grid control.
		/// </summary>
		private void ExecuteRefreshCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteRefresh())
				return;

			ViewState.ViewControl.ExecuteRefreshRows();

			ViewState.ViewControl.Focus();
		}
        #endregion

        #region DeleteCommand

        private bool CanExecuteDeleteCommand()
		{
			return true;
		}

		private void ExecuteDeleteCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteDelete())
				return;

			ViewState.ViewControl.ExecuteDelete();
		}

		#endregion

		#region EditCommand

		private bool CanExecuteEditCommand()
		{
			return true;
		}

		private void ExecuteEditCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteEdit())
				return;

			ViewState.ViewControl.ExecuteEdit();
		}

		#endregion

		#region DoubleCommand

		private bool CanExecuteDoubleCommand()
		{
			return true;
		}

		private void ExecuteDoubleCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteDouble())
				return;

			ViewState.ViewControl.ExecuteDouble();
		}

		#endregion

		#region AddCommand

		private bool CanExecuteAddCommand()
		{
			return true;
		}

		/// <summary>
		/// Adding uses the control's add-item permission and then creates a plain new row; this
		/// grid has no separate group rows.
		/// </summary>
		private void ExecuteAddCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteAddItem())
				return;

			ViewState.ViewControl.CreateNewRow();
		}

		#endregion

		#endregion

		#region Конструктор

		static ExecutorsReference()
		{
		}

		/// <summary>
		/// Made by the dock window creator; each command pairs its Execute with its CanExecute.
		/// </summary>
		public ExecutorsReference(IVmDockRootWindow root)
			: base(root)
		{
			Title = "Исполнители";
			AddCommand = new CaltabexCommonWpf.Commands.AbstractCommand("AddCommand", o => ExecuteAddCommand(), o => CanExecuteAddCommand());
			DoubleCommand = new CaltabexCommonWpf.Commands.AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
			EditCommand = new CaltabexCommonWpf.Commands.AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
			DeleteCommand = new CaltabexCommonWpf.Commands.AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
			RefreshCommand = new CaltabexCommonWpf.Commands.AbstractCommand("RefreshCommand", o => ExecuteRefreshCommand(), o => CanExecuteRefreshCommand());
			UndoCommand = new CaltabexCommonWpf.Commands.AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
			RedoCommand = new CaltabexCommonWpf.Commands.AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
			ImportCommand = new CaltabexCommonWpf.Commands.AbstractCommand("ImportCommand", o => ExecuteImportCommand(), o => CanExecuteImportCommand());
			ExportCommand = new CaltabexCommonWpf.Commands.AbstractCommand("ExportCommand", o => ExecuteExportCommand(), o => CanExecuteExportCommand());
			// The executors (REF_STAFF of the program's database): the list is the screen's grid control.
			var view = new SprView2Control(root.DragBuffer, "REF_STAFF");
			view.JoinScreen(() => CloseCommand.Execute(null));
			HostControl(view);
			ViewState.ViewControl.ClickEvent += ViewOnOnClickExecuted;
		}

		#endregion
	}
}
