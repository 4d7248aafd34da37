/*
 * View model for the docked window that lists object estimates. It exposes one command property
 * per toolbar action, each paired by name with an Execute method and a CanExecute check. It also
 * implements the three mark operations its base class declares abstract. Every CanExecute method
 * in this class returns true, so no command's enabled state depends on window or selection state.
 */
using System;
using System.Windows.Media;

using CaltabexCommonWpf.Commands;
using ElneRa;
using ArosLeader.ViewModel;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;

namespace BelsaTia.ViewModel
{
	public class ObjectEstimateListWindow :
		VmCaltabexMarkableViewConnector
	{
		/// <summary>
		/// Icon always returns null.
		/// </summary>
		public ImageSource Icon { get { return null; } }

		/// <summary>
		/// Made by the dock window creator; InitCommands makes the commands, each handed to 048's
		/// tree browser of the object estimates when it allows it.
		/// </summary>
		public ObjectEstimateListWindow(IVmDockRootWindow root)
			: base(root)
		{
			Title = "Объектные сметы";
			InitCommands();
			HostControl(new TreeFormViewControl(new BriveTix.TreeFormObjectControl(EvroNix.ArosSettingsList.AllSettings.ObjectListReference,
				new CommonDialogs.ObjectEstimateControlCreator())));
			ViewState.ViewControl.OpenEvent += OpenObjectEstimate;
		}

		/// <summary>
		/// The object estimate entered opens in its own screen; the browser's control of it is only
		/// read for the estimate's id.
		/// </summary>
		private void OpenObjectEstimate(object sender, BriveTix.ControlOpenEventArgs controlOpenEventArgs)
		{
			var opened = (Object_Estimate_Dialog_Controls.EstimateGrid.Decorators.MyEstimateControl)controlOpenEventArgs.OpenedControl;
			Root.AddDocument(new VmArosObjectEstimate(Root, opened.IdEst));
			opened.Dispose();
		}

		/// <summary>
		/// This handler takes sender and EventArgs, unlike the parameterless base UpdateAllButtons
		/// hook, so it fits an EventHandler-style control event.
		/// </summary>
		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
		}

		/// <summary>
		/// The base OnClose calls this after its own close handling.
		/// </summary>
		protected override void CaltabexViewDispose()
		{
			ViewState.ViewControl.OpenEvent -= OpenObjectEstimate;
		}

		protected override void CaltabexViewSelectCurrentCell()
		{
			ViewState.ViewControl.SelectCurrentCell();
		}

		private void InitCommands()
		{
			HideShowTreeCommand = new AbstractCommand("HideShowTreeCommand", o => ExecuteHideShowTreeCommand());
			SelectCommand = new AbstractCommand("SelectCommand", o => ExecuteSelectCommand(), o => CanExecuteSelectCommand());
			OpenReadOnlyCommand = new AbstractCommand("OpenReadOnlyCommand", o => ExecuteOpenReadOnlyCommand(), o => CanExecuteOpenReadOnlyCommand());
			AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
			AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
			EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
			DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
			DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
			PrintCommand = new AbstractCommand("PrintCommand", o => ExecutePrintCommand(), o => CanExecutePrintCommand());
			ExportCommand = new AbstractCommand("ExportCommand", o => ExecuteExportCommand(), o => CanExecuteExportCommand());
			ImportCommand = new AbstractCommand("ImportCommand", o => ExecuteImportCommand(), o => CanExecuteImportCommand());
			FindCommand = new AbstractCommand("FindCommand", o => ExecuteFindCommand(), o => CanExecuteFindCommand());
			UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
			RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
			RefreshCommand = new AbstractCommand("RefreshCommand", o => ExecuteRefreshCommand(), o => CanExecuteRefreshCommand());
			WordWrapCommand = new AbstractCommand("WordWrapCommand", o => ExecuteWordWrapCommand(), o => CanExecuteWordWrapCommand());
		}

		#region CommandsExecute

		/// <summary>
		/// HideShowTree is the only command here with no CanExecute method to pair with.
		/// </summary>
		private void ExecuteHideShowTreeCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteHideShowCommand())
				ViewState.ViewControl.ExecuteHideShowCommand();
		}

		private bool CanExecuteImportCommand()
		{
			return true;
		}

		private void ExecuteImportCommand()
		{
		}

		private bool CanExecuteExportCommand()
		{
			return true;
		}

		private void ExecuteExportCommand()
		{
		}

		private bool CanExecuteOpenReadOnlyCommand()
		{
			return true;
		}

		private void ExecuteOpenReadOnlyCommand()
		{
		}

		private bool CanExecutePrintCommand()
		{
			return true;
		}

		private void ExecutePrintCommand()
		{
			if (ViewState.ViewControl.IsAllowPrintCommand())
				ViewState.ViewControl.ExecutePrintCommand();
		}

		private bool CanExecuteWordWrapCommand()
		{
			return true;
		}

		private void ExecuteWordWrapCommand()
		{
			ViewState.ViewControl.ExecuteWordWrapCommand(WordWrapCommand.CommandParameter?.ToString() == "True");
		}

		private bool CanExecuteRefreshCommand()
		{
			return true;
		}

		private void ExecuteRefreshCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteRefresh())
				ViewState.ViewControl.ExecuteRefreshRows();
		}

		private bool CanExecuteRedoCommand()
		{
			return true;
		}

		private void ExecuteRedoCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteRedo())
				ViewState.ViewControl.ExecuteRedo();
		}

		private bool CanExecuteUndoCommand()
		{
			return true;
		}

		private void ExecuteUndoCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteUndo())
				ViewState.ViewControl.ExecuteUndo();
		}

		private bool CanExecuteFindCommand()
		{
			return true;
		}

		private void ExecuteFindCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteFind())
				ViewState.ViewControl.ExecuteFind();
		}

		private bool CanExecuteDoubleCommand()
		{
			return true;
		}

		private void ExecuteDoubleCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteDouble())
				ViewState.ViewControl.ExecuteDouble();
		}

		private bool CanExecuteDeleteCommand()
		{
			return true;
		}

		private void ExecuteDeleteCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteDelete())
				ViewState.ViewControl.ExecuteDelete();
		}

		private bool CanExecuteEditCommand()
		{
			return true;
		}

		private void ExecuteEditCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteEdit())
				ViewState.ViewControl.ExecuteEdit();
		}

		private bool CanExecuteAddItemCommand()
		{
			return true;
		}

		private void ExecuteAddItemCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteAddItem())
				ViewState.ViewControl.CreateNewEstimateRow(EnumCompositeEstimateRowType.ITEM);
		}

		private bool CanExecuteAddGroupCommand()
		{
			return true;
		}

		private void ExecuteAddGroupCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteAddGroup())
				ViewState.ViewControl.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP);
		}

		private bool CanExecuteSelectCommand()
		{
			return true;
		}

		private void ExecuteSelectCommand()
		{
			if (ViewState.ViewControl.IsAllowExecuteSelect())
				ViewState.ViewControl.ExecuteSelect();
		}

		#endregion

		#region Commands

		/// <summary>
		/// Every command property has a public setter, so any holder of the view model can replace
		/// a command.
		/// </summary>
		public AbstractCommand HideShowTreeCommand { get; set; }
		public AbstractCommand SelectCommand { get; set; }
		public AbstractCommand OpenReadOnlyCommand { get; set; }
		public AbstractCommand AddGroupCommand { get; set; }
		public AbstractCommand AddItemCommand { get; set; }
		public AbstractCommand EditCommand { get; set; }
		public AbstractCommand DeleteCommand { get; set; }
		public AbstractCommand DoubleCommand { get; set; }
		public AbstractCommand PrintCommand { get; set; }
		public AbstractCommand ExportCommand { get; set; }
		public AbstractCommand ImportCommand { get; set; }
		public AbstractCommand FindCommand { get; set; }
		public AbstractCommand UndoCommand { get; set; }
		public AbstractCommand RedoCommand { get; set; }
		public AbstractCommand RefreshCommand { get; set; }
		public AbstractCommand WordWrapCommand { get; set; }

		#endregion

		#region MarkCommands

		/// <summary>
		/// Overrides a base check that already returns true; the mark-all and mark-one checks keep
		/// the base versions.
		/// </summary>
		protected override bool CanExecuteUnMarkAllCommand()
		{
			return true;
		}

		/// <summary>
		/// These three overrides are required because the base class declares the mark executes
		/// abstract.
		/// </summary>
		protected override void ExecuteUnMarkAllCommand()
		{
			ViewState.ViewControl.ExecuteUnMarkAll();
		}

		protected override void ExecuteMarkAllCommand()
		{
			ViewState.ViewControl.ExecuteMarkAll();
		}

		protected override void ExecuteMarkOneCommand()
		{
			ViewState.ViewControl.ExecuteMarkRow();
		}

		#endregion

		#region UpdateAllButtons

		/// <summary>
		/// Replaces the base class's empty override with another empty body.
		/// </summary>
		protected override void UpdateAllButtons()
		{
		}

		#endregion
	}
}
