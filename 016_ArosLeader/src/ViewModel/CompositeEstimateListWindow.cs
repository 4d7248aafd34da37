/*
 * Drives the toolbar and context menu of the composite estimate list: each toolbar action is an
 * AbstractCommand that InitCommands creates and places into UiFunctionHolder's function list, and
 * the properties below look each command up again in that list. Almost every handler checks that
 * ViewState.ViewControl exists and allows the action, and then hands the work to that control.
 * Export and delete first look for an open EditElements tab with the current estimate's code and
 * stop while it has unsaved changes. UpdateAllButtons recomputes every command's IsEnabled from
 * the control and must run only after the commands exist, because it reads them without null
 * checks.
 */
using BelsaTia.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using CaltabexCommonWpf;
using CaltabexCommonWpf.Commands;
using MellaTix;
using ArosLeader.Models.ControlActions.ContextMenu;
using ArosLeader.Models.ControlActions.DataGridLocal.Commands;
using ArosLeader.ViewModel.Import.Components;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using ElneRa;
using DaNet25f.Data;
using DefVedControls;
using Logger;
using BriveTix;
using EditElements = ArosLeader.ViewModel.Tabs.EditElements;

namespace ArosLeader.ViewModel
{
	public class CompositeEstimateListWindow : VmCaltabexMarkableViewConnector
	{
		#region ArosViewInterface

		/// <summary>
		/// Always returns null, so this view model supplies no tab icon.
		/// </summary>
		public System.Windows.Media.ImageSource Icon
		{
			get { return null; }
		}

		/// <summary>
		/// The composite estimate entered (or opened read-only) opens in its own screen, read-only
		/// as the browser's control of it was made; that control is only read for the estimate's id.
		/// </summary>
		private void OpenCompositeEstimate(object sender, ControlOpenEventArgs controlOpenEventArgs)
		{
			var opened = (Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators.MyEstimateControl)controlOpenEventArgs.OpenedControl;
			Root.AddDocument(new VmArosCompositeEstimate(Root, opened.IdEst) { IsReadOnlyMode = opened.ReadOnly });
			opened.Dispose();
		}

		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
		}

		/// <summary>
		/// Detaches the two view-control handlers, so the control stops calling back into this view
		/// model after disposal.
		/// </summary>
		protected override void CaltabexViewDispose()
		{
			ViewState.ViewControl.OpenEvent -= OpenCompositeEstimate;

			ViewState.ViewControl.UpdateAllButtonsEvent -= ControlOnUpdateAllButtons;
		}

		protected override void CaltabexViewSelectCurrentCell()
		{
			ViewState.ViewControl.SelectCurrentCell();
		}

		#endregion

		#region Commands

		private void InitCommands() 
		{
			// Maps each toolbar button name to its icon resource and refreshes the icons before
			// the commands are built.
			var resources = new Dictionary<SettingsForUpdateLocalGridUserControl.ButtonNames, object[]>
            {
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_HIDE_SHOW_TREE_VIEW_BUTTON, ToolBarButtons.HideShowTree},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_SELECT_TREE_VIEW_BUTTON, ToolBarButtons.Select},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_OPEN_READ_ONLY_BUTTON, ToolBarButtons.OpenReadOnly},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_ADD_GROUP_BUTTON, ToolBarButtons.AddGroup},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_ADD_ITEM_BUTTON, ToolBarButtons.AddItem},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_EDIT_BUTTON, ToolBarButtons.Edit},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_DELETE_BUTTON, ToolBarButtons.Delete},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_DOUBLE_BUTTON, ToolBarButtons.Double},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_PRINT_BUTTON, ToolBarButtons.Print},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_EXPORT_BUTTON, ToolBarButtons.Export},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_IMPORT_BUTTON, ToolBarButtons.Import},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_FIND_BUTTON, ToolBarButtons.Find},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_UNDO_BUTTON, ToolBarButtons.Undo},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_REDO_BUTTON, ToolBarButtons.Redo},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_REFRESH_BUTTON, ToolBarButtons.Refresh},
                {SettingsForUpdateLocalGridUserControl.ButtonNames.COMPOSITE_ESTIMATE_LIST_WINDOW_WORD_WRAP_BUTTON, ToolBarButtons.WordWrap},
            };

			ArosButtonSettings.RefreshButtonsIcons(resources);

			#region HideShowTreeCommand

			// Every command follows the same pattern: a new RoutedCommand with CanExecute and
			// Execute lambdas, assigned through the property setter, which places it in the shared
			// function list.
			HideShowTreeCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteHideShowTreeCommand(),
                o => ExecuteHideShowTreeCommand());

            // The tooltip is built from ViewModelCaption when InitCommands runs, so a caption that
            // changes later does not update it.
            this.HideShowTreeCommand.ToolTip = "Скрыть/Показать панель " + ViewModelCaption;

			#endregion

			#region ImportCommand

			ImportCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteImportCommand(),
				o => ExecuteImportCommand());

			ImportCommand.ToolTip = "Импортировать строки локальной оценки на основе шаблона";

			#endregion

			#region ExportCommand

			ExportCommand = new AbstractCommand(new RoutedCommand(),
				o => CanExecuteExportCommand(), o => ExecuteExportCommand());

			ExportCommand.ToolTip = "Экспортировать выбранные строки в ";

			#endregion ExportCommand

			#region OpenReadOnlyCommand

			OpenReadOnlyCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteOpenReadOnlyCommand(), o => ExecuteOpenReadOnlyCommand());

			OpenReadOnlyCommand.ToolTip = "Открыть локальную оценку в режиме чтения";

			#endregion OpenReadOnlyCommand

			#region PrintCommand

			PrintCommand = new AbstractCommand(new RoutedCommand(), o => CanExecutePrintCommand(), o => ExecutePrintCommand());

			PrintCommand.ToolTip = "Вывести на печать, выбранные строки грида";

			#endregion

			#region WordWrapCommand

			WordWrapCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteWordWrapCommand(), o => ExecuteWordWrapCommand());

			WordWrapCommand.ToolTip = "Перенос слов";

			#endregion
			
			#region RefreshCommand

			RefreshCommand = new AbstractCommand(new RoutedCommand(),
				o => CanExecuteRefreshCommand(), o => ExecuteRefreshCommand());

			RefreshCommand.ToolTip = "Обновить данные, сбросить фильтры";

			#endregion

			#region RedoCommand

			RedoCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteRedoCommand(),
			o => ExecuteRedoCommand());

			RedoCommand.ToolTip = "Отменить отмену";

			#endregion

			#region UndoCommand

			UndoCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteUndoCommand(),
			o => ExecuteUndoCommand());

			UndoCommand.ToolTip = "Отменить последние изменения";

			#endregion

			#region FindCommand

			FindCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteFindCommand(),
				o => ExecuteFindCommand());

			FindCommand.ToolTip = "Перейти в информационную строку к " + ViewModelCaption;

			#endregion

			#region DoubleCommand

			DoubleCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteDoubleCommand(),
				o => ExecuteDoubleCommand());

			DoubleCommand.ToolTip = "Скопировать выбранный объект";

			#endregion

			#region DeleteCommand

			DeleteCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteDeleteCommand(),
				o => ExecuteDeleteCommand());

			DeleteCommand.ToolTip = "Удалить выбранный объект из таблицы";

			#endregion

			#region EditCommand

			EditCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteEditCommand(),
				o => ExecuteEditCommand());

			EditCommand.ToolTip = "Открыть выбранный объект для редактирования";

			#endregion

			#region AddItemCommand

			AddItemCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteAddItemCommand(),
				o => ExecuteAddItemCommand());

			AddItemCommand.ToolTip = "Добавить новый объект";

			#endregion

			#region AddGroupCommand

			AddGroupCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteAddGroupCommand(),
				o => ExecuteAddGroupCommand());

			AddGroupCommand.ToolTip = "Добавить новую группу";

			#endregion

			#region SelectCommand

			SelectCommand = new AbstractCommand(new RoutedCommand(), o => CanExecuteSelectCommand(), o => ExecuteSelectCommand());

			SelectCommand.ToolTip = "Выбрать текущий объект";

			#endregion
		}

		/// <summary>
		/// HideShowTree's CanExecute always allows it; the control's
		/// IsAllowExecuteHideShowCommand both guards execution here and sets IsEnabled in
		/// UpdateAllButtons.
		/// </summary>
		private bool CanExecuteHideShowTreeCommand()
		{
			return true;
		}

		private void ExecuteHideShowTreeCommand()
		{
            if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteHideShowCommand())
                return;

            ViewState.ViewControl.ExecuteHideShowCommand();
        }

		#region ImportCommand

		private bool CanExecuteImportCommand()
		{
			return true;
		}

		/// <summary>
		/// Opens the template-based import for the selected row, or for row id 0 when nothing is
		/// selected, after checking that a matching template exists.
		/// </summary>
		private void ExecuteImportCommand()
		{
			var selectedObject = ViewState.ViewControl.GetSelectedObject();

		    var template = new FastTemplates(selectedObject == null ? 0 : selectedObject.ROW_ID);

		    // A selection counts as a group when the integer value in its SPR_WORKS_START_ID cell
		    // divided by 1000 gives 4 (for example 4123 / 1000 = 4 under integer division, while
		    // 3999 gives 3), or when its ParentID is 0; with no selection the && short-circuits
		    // and isGroup is false.
		    var isGroup = selectedObject != null && ((int)LanreMex.Generic.
                        GetCellFridView(selectedObject.GridRow, EnumCompositeEstimate.SPR_WORKS_START_ID) / 1000 == 4 ||
                        selectedObject.ParentID == 0);

            // The template lookup uses isGroup, so sections and works each need their own
            // template; when the needed one is missing, the user is told which kind to add and the
            // import stops.
            if (!template.IsExistsTemplateInSpr(isGroup))
		    {
		        MessageDialogsManager.ShowOk("Шаблона импорта элементов нет в справочнике шаблонов." + Environment.NewLine +
		                                     "Для импорта элементов, добавьте в справочник шаблонов шаблон \"" +
                                             FastTemplates.NameTemplate + "\" для " +
                                             (isGroup ? "разделов" : "работ"));
                return;
            }

            // The import view model gets the same row id and group flag used for the template
            // check, and its view is attached to the parent view's tab control before it opens.
            var vm = new ViewModel.Import.VmImportToCompositeEstimateTable(selectedObject == null ? 0 : selectedObject.ROW_ID, isGroup);

            var vmView = ViewManager.Instance.GetView(vm);

            vmView.AttachParent(((VmCaltabexViewConnector)ViewState.ViewDataContext).ViewState.TabControl);

            vmView.Open();
        }

		#endregion ImportCommand

		#region ExportCommand

		private bool CanExecuteExportCommand()
		{
			return true;
		}

		/// <summary>
		/// Export runs only when the control allows it and the matching open estimate tab, if any,
		/// has no unsaved changes.
		/// </summary>
		private void ExecuteExportCommand()
		{
            if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExportToCommand())
                return;

            // Finds the EditElements tab by the current composite estimate code; a null result
            // means no such tab is open, and export goes ahead.
            var vmCurrentCompositeEsimate = VmControlsOperations.FindViewModelInMainTabsByName<EditElements>(ViewState.ViewControl.GetCurrentCompositeEstimateCode);

            if (vmCurrentCompositeEsimate != null && vmCurrentCompositeEsimate.ViewModelState.Changed)
            {
                MessageDialogsManager.ShowOk("Сначала сохраните локальную оценку", ViewModelCaption);
                return;
            }
            
            // The long-operation indicator is shown before the export manager is created and
            // ExportTo is called.
            VmOperations.Instance.ShowLongOperation(VmOperations.Operation.COMPOSITE_ESTIMATE_EXPORT);

            var exportManager = GridManagers.ExportManager(ViewState.ViewControl);

            exportManager.ExportTo();
        }

		#endregion ExportCommand

		#region OpenReadOnlyCommand

        private bool CanExecuteOpenReadOnlyCommand()
        {
            return true;
        }

        /// <summary>
        /// Does nothing without a chosen estimate; the browser opens it read-only, and
        /// OpenCompositeEstimate shows it.
        /// </summary>
        private void ExecuteOpenReadOnlyCommand()
        {
            (ViewState.ViewControl as TreeFormViewControl)?.ExecuteOpenReadOnly();
        }

        #endregion OpenReadOnlyCommand

        #region PrintCommand

        private bool CanExecutePrintCommand()
        {
            return true;
        }

        private void ExecutePrintCommand()
        {
            if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowPrintCommand())
                return;

            ViewState.ViewControl.ExecutePrintCommand();
        }

        #endregion

        #region WordWrapCommand

        private bool CanExecuteWordWrapCommand()
        {
            return true;
        }

        /// <summary>
        /// The command parameter is turned into a bool by its string form: a Boolean true gives
        /// "True" and switches word wrap on, while any other value, false and null included,
        /// switches it off.
        /// </summary>
        private void ExecuteWordWrapCommand()
        {
            ViewState.ViewControl?.ExecuteWordWrapCommand(WordWrapCommand.CommandParameter?.ToString()  == "True");
        }

        #endregion

        #region RefreshCommand

        private bool CanExecuteRefreshCommand()
		{
			return true;
		}

		/// <summary>
		/// After the rows are refreshed, focus goes back to the grid control so keyboard work can
		/// continue there.
		/// </summary>
		private void ExecuteRefreshCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteRefresh())
				return;

			ViewState.ViewControl.ExecuteRefreshRows();

			ViewState.ViewControl.Focus();
		}

		#endregion

		#region RedoCommand

		private bool CanExecuteRedoCommand()
		{
			return true;
		}

		/// <summary>
		/// After redo, the undo/redo button states and the main save command are refreshed through VmControlsOperations.
		/// </summary>
		private void ExecuteRedoCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteRedo())
				return;

			ViewState.ViewControl.ExecuteRedo();

			VmControlsOperations.UpdateUndoRedoButtons(ViewState.ViewControl);

            VmControlsOperations.UpdateMainSaveCommandForUndoRedo();
		}

        #endregion

        #region UndoCommand

        private bool CanExecuteUndoCommand()
		{
			return true;
		}

		/// <summary>
		/// Undo also refreshes the main save command, so the save button follows whether the undo
		/// left changes pending; redo does the same.
		/// </summary>
		private void ExecuteUndoCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteUndo())
				return;

			ViewState.ViewControl.ExecuteUndo();

			VmControlsOperations.UpdateUndoRedoButtons(ViewState.ViewControl);

            VmControlsOperations.UpdateMainSaveCommandForUndoRedo();
		}

		#endregion

		#region FindCommand

		private bool CanExecuteFindCommand()
		{
			return true;
		}

		private void ExecuteFindCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteFind())
				return;

			ViewState.ViewControl.ExecuteFind();
		}

		#endregion FindCommand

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
        #endregion DoubleCommand

        #region DeleteCommand

        private bool CanExecuteDeleteCommand()
        {
            return true;
        }

        /// <summary>
        /// Same unsaved-changes rule as export: deletion is refused while the open tab for the
        /// current estimate has changes, and the user is asked to save first.
        /// </summary>
        private void ExecuteDeleteCommand()
        {
            if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteDelete())
                return;

            var vmCurrentCompositeEsimate = VmControlsOperations.FindViewModelInMainTabsByName<EditElements>(ViewState.ViewControl.GetCurrentCompositeEstimateCode);
            
            if (vmCurrentCompositeEsimate != null && vmCurrentCompositeEsimate.ViewModelState.Changed)
            {
                MessageDialogsManager.ShowOk("Сначала сохраните локальную оценку", ViewModelCaption);
                return;
            }

            ViewState.ViewControl.ExecuteDelete();
        }

        #endregion DeleteCommand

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

        #region AddItemCommand

        private bool CanExecuteAddItemCommand()
		{
			return true;
		}

		/// <summary>
		/// Add item and add group share CreateNewEstimateRow and differ only in the row type
		/// passed, ITEM or GROUP.
		/// </summary>
		private void ExecuteAddItemCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteAddItem())
				return;

			ViewState.ViewControl.CreateNewEstimateRow(EnumCompositeEstimateRowType.ITEM);
		}

		#endregion AddItemCommand

		#region AddGroupCommand

		private bool CanExecuteAddGroupCommand()
		{
			return true;
		}

		private void ExecuteAddGroupCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteAddGroup())
				return;

			ViewState.ViewControl.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP);
		}
        #endregion

		#region SelectCommand

		private bool CanExecuteSelectCommand()
		{
			return true;
		}

		private void ExecuteSelectCommand()
		{
			if (ViewState.ViewControl == null || !ViewState.ViewControl.IsAllowExecuteSelect())
				return;

			ViewState.ViewControl.ExecuteSelect();
		}
        #endregion

        /// <summary>
        /// Each command property reads its command from UiFunctionHolder's shared function list by
        /// a predicate. The setter puts the new command into the list under the property's
        /// function, in place of the one held there, and raises PropertyChanged, so the list stays
        /// the single owner of the commands.
        /// </summary>
        public AbstractCommand HideShowTreeCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsHideShowTreeViewCommand()); }

			set { UiFunctionHolder.SetFunction("HideShowTreeCommand", value); OnPropertyChanged("HideShowTreeCommand"); }
		}

		public AbstractCommand SelectCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsSelectCommand()); }

			set { UiFunctionHolder.SetFunction("SelectCommand", value); OnPropertyChanged("SelectCommand"); }
		}

		public AbstractCommand OpenReadOnlyCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsOpenReadOnlyCommand()); }

			set { UiFunctionHolder.SetFunction("OpenReadOnlyCommand", value); OnPropertyChanged("OpenReadOnlyCommand"); }
		}

		public AbstractCommand AddGroupCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsAddGroupCommand()); }

			set { UiFunctionHolder.SetFunction("AddGroupCommand", value); OnPropertyChanged("AddGroupCommand"); }
		}

		public AbstractCommand AddItemCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsAddItemCommand()); }

			set { UiFunctionHolder.SetFunction("AddItemCommand", value); OnPropertyChanged("AddItemCommand"); }
		}

		public AbstractCommand EditCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsEditCommand()); }

			set { UiFunctionHolder.SetFunction("EditCommand", value); OnPropertyChanged("EditCommand"); }
		}

		public AbstractCommand DeleteCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsDeleteCommand()); }

			set { UiFunctionHolder.SetFunction("DeleteCommand", value); OnPropertyChanged("DeleteCommand"); }
		}

		public AbstractCommand DoubleCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsDoubleCommand()); }

			set { UiFunctionHolder.SetFunction("DoubleCommand", value); OnPropertyChanged("DoubleCommand"); }
		}

		public AbstractCommand PrintCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsPrintCommand()); }

			set { UiFunctionHolder.SetFunction("PrintCommand", value); OnPropertyChanged("PrintCommand"); }
		}

		public AbstractCommand ExportCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsExportCommand()); }

			set { UiFunctionHolder.SetFunction("ExportCommand", value); OnPropertyChanged("ExportCommand"); }
		}

		public AbstractCommand ImportCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsImportCommand()); }

			set { UiFunctionHolder.SetFunction("ImportCommand", value); OnPropertyChanged("ImportCommand"); }
		}

		public AbstractCommand FindCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsFindCommand()); }

			set { UiFunctionHolder.SetFunction("FindCommand", value); OnPropertyChanged("FindCommand"); }
		}

		public AbstractCommand UndoCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsUndoCommand()); }

			set { UiFunctionHolder.SetFunction("UndoCommand", value); OnPropertyChanged("UndoCommand"); }
		}

		public AbstractCommand RedoCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsRedoCommand()); }

			set { UiFunctionHolder.SetFunction("RedoCommand", value); OnPropertyChanged("RedoCommand"); }
		}

		public AbstractCommand RefreshCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsRefreshCommand()); }

			set { UiFunctionHolder.SetFunction("RefreshCommand", value); OnPropertyChanged("RefreshCommand"); }
		}

		/// <summary>
		/// The word-wrap command is the entry for which IsFormatting is true.
		/// </summary>
		public AbstractCommand WordWrapCommand
		{
			get { return UiFunctionHolder.GetFunctionList().Find(o => o.IsFormatting()); }

			set { UiFunctionHolder.SetFunction("WordWrapCommand", value); OnPropertyChanged("WordWrapCommand"); }
		}

        #endregion

        #region Mark commands

        /// <summary>
        /// Unmarking is always allowed; the mark handlers below reset the markers state for the
        /// given action before the control changes the marks, and none of them checks ViewControl
        /// for null.
        /// </summary>
        protected override bool CanExecuteUnMarkAllCommand()
        {
            return true;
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
		
        protected override void ExecuteMarkOneCommand()
        {
            ViewModelState.ResetViewModelMarkersState(CommandAction.MarkOneCommand);

            ViewState.ViewControl.ExecuteMarkRow();
        }
        #endregion

        /// <summary>
        /// Rebuilds the context menu for the selected tab, when there is one, then recomputes each
        /// command's IsEnabled; a missing ViewControl disables all of them through the &amp;&amp;
        /// guard.
        /// </summary>
        protected override void UpdateAllButtons()
        {
            var tab = ViewState.TabControl.SelectedItem as TabItem;

            if (tab != null)
            {
                ContextMenuObject.Instance().AddOrReplaceContextMenuTab(this, tab);
            }

            DoubleCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsEnableDoubleCommand();

            RedoCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsEnableRedoCommand();

            UndoCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsEnableUndoCommand();

            HideShowTreeCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowExecuteHideShowCommand();
            
            PrintCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowPrintCommand();

            ExportCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowExportToCommand();

            DeleteCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsEnableDeleteCommand();

            OpenReadOnlyCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowExecuteOpenReadOnly();

            // Edit also requires that the current row has no children, so in this list a row with
            // child rows cannot be edited.
            EditCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsEnableEditCommand(false) && !ViewState.ViewControl.HasChildren();

            AddItemCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowExecuteAddItem();

            AddGroupCommand.IsEnabled = ViewState.ViewControl != null && ViewState.ViewControl.IsAllowExecuteAddGroup();

            // The base update runs last, after this class's commands have their enabled state.
            base.UpdateAllButtons();
        }

        #region Конструктор

        static CompositeEstimateListWindow()
        {
        }

        /// <summary>
        /// Made by the dock window creator; InitCommands puts the commands into the function list.
        /// The screen shows 048's tree browser of the composite estimates, whose estimate entered
        /// opens in the composite estimate screen and whose row change refreshes the buttons.
        /// </summary>
        public CompositeEstimateListWindow(IVmDockRootWindow root)
            : base(root)
        {
            ViewModelCaption = Title = "Сводные сметные расчеты";
            InitCommands();
            HostControl(new TreeFormViewControl(new TreeFormCompositeControl(EvroNix.ArosSettingsList.AllSettings.CompositeListReference,
                new CommonDialogs.DialogsCompositeEstimateControlCreator())));
            ViewState.ViewControl.OpenEvent += OpenCompositeEstimate;
            ViewState.ViewControl.UpdateAllButtonsEvent += ControlOnUpdateAllButtons;
        }

        #endregion
    }
}
