/*
 * Acts as the view model behind the shared coefficient catalog's toolbar, exposing one command
 * property per button, all created in InitCommands. Button visibility and enabled state are copied
 * from the hosted control by UpdateAllButtons, which runs whenever the control raises its
 * drag-array or update-buttons events. The mark commands share one flow: rebuild DictForCommon,
 * change its entry under key 1100, then push the whole dictionary through
 * ArosMarkableViewConnector.ApplyMarks. Drag insertion is enabled only while the control's
 * DragBuffer holds dragged objects, and the icon and the shopping button both depend on Type.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows;
using System.Windows.Media;
using CaltabexCommonWpf.Parent;
namespace ArosLeader.ViewModel
{
	public partial class VmCoefficientCommonReference : VmCaltabexMarkableViewConnector, ElneRa.IInsertableReference
	{
		/// <summary>
		/// Made by the dock window creator; InitCommands makes the commands and the first
		/// UpdateAllButtons sets the toolbar.
		/// </summary>
		public VmCoefficientCommonReference(ElneRa.IVmDockRootWindow root)
			: base(root)
		{
			Title = "Общие коэффициенты";
			// The common coefficients (REF_KOEFF): a tree of groups beside the list of the chosen
			// group's coefficients, their name and values by cost component.
			var control = SprTreeView.SprTreeListControl.CommonCoefficients(root.DragBuffer);
			entityControl = control;
			Control = control.List;
			Control.DragArrayCreated += ControlOnDragArrayCreated;
			Control.Exit += ControlOnExit;
			entityControl.OnUpdateAllButtons += ControlOnUpdateAllButtons;
			HostControl(control);
			InitCommands();
			UpdateAllButtons();
		}

		/// <summary>
		/// Any Type other than WithLines or WithoutLines yields null, so a bound image element
		/// shows nothing.
		/// </summary>
		public ImageSource Icon
		{
			get
			{
				if (this.Type == CoefficientReferenceType.WithLines)
				{
					return SetterForICON.CoeffitientIconWithLines;
				}
				if (this.Type == CoefficientReferenceType.WithoutLines)
				{
					return SetterForICON.CoeffitientIconWithoutLines;
				}
				return null;
			}
		}
		/// <summary>
		/// Re-reading button state here is what turns InsertRecordFromDragArrayCommand on as soon
		/// as the control has built a drag buffer with a table.
		/// </summary>
		private void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
		}
		/// <summary>
		/// Recomputes every toolbar flag in one pass whenever the control reports a state change.
		/// </summary>
		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
		}
		private void ControlOnExit(object sender, EventArgs eventArgs)
		{
			Close();
		}
		protected override void CaltabexViewDispose()
		{
			Control.DragArrayCreated -= ControlOnDragArrayCreated;
			Control.Exit -= ControlOnExit;
			entityControl.OnUpdateAllButtons -= ControlOnUpdateAllButtons;
			entityControl.Dispose();
		}
		protected override void CaltabexViewSelectCurrentCell()
		{
			entityControl.SelectCurrentCell();
		}
		public CaltabexCommonWpf.Commands.AbstractCommand InsertRecordFromDragArrayCommand
		{
			get;
			set;
		}

		/// <summary>
		/// Must run before UpdateAllButtons or any mark executor, since those dereference
		/// InsertRecordFromDragArrayCommand and UnMarkAllCommand and would throw
		/// NullReferenceException on unset properties. Commands from ShortNameCommand on get a
		/// predicate that always returns true, so their can-execute never blocks them.
		/// </summary>
		private void InitCommands()
		{
			InsertRecordFromDragArrayCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteInsertRecordFromDragArrayCommand, CanExecuteInsertRecordFromDragArrayCommand);
			HideShowTreeCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteHideShowTreeCommand, CanExecuteHideShowTreeCommand);
			AddGroupCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteAddGroupCommand, CanExecuteAddGroupCommand);
			AddItemCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteAddItemCommand, CanExecuteAddItemCommand);
			EditCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteEditCommand, CanExecuteEditCommand);
			DeleteCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
			DoubleCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteDoubleCommand, CanExecuteDoubleCommand);
			ImportCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteImportCommand, CanExecuteImportCommand);
			ExportCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteExportCommand, CanExecuteExportCommand);
			UndoCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteUndoCommand, CanExecuteUndoCommand);
			RedoCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteRedoCommand, CanExecuteRedoCommand);
			ShortNameCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteShortNameCommand, () => true);
			MultiLineShortNameCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteMultiLineShortNameCommand, () => true);
			CopyCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteCopyCommand, () => true);
			PasteCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecutePasteCommand, () => true);
			MarkAllCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteMarkAllCommand, () => true);
			UnMarkAllCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteUnMarkAllCommand, () => true);
			MarkOneCommand = new CaltabexCommonWpf.Commands.BaseCommand(ExecuteMarkOneCommand, () => true);
		}
		private bool CanExecuteInsertRecordFromDragArrayCommand()
		{
			return true;
		}

		private void ExecuteInsertRecordFromDragArrayCommand()
		{
			OnInsertByDragArray();
		}

		private void ExecutePasteCommand()
		{
			entityControl.PasteContent();
		}

		private void ExecuteCopyCommand()
		{
			entityControl.CopyContent();
		}

		private bool CanExecuteExportCommand()
		{
			return true;
		}

		private void ExecuteExportCommand()
		{
			xArosSprComWriteRead.SprXml.Write(xArosSprComWriteRead.SprXml.CrSpr.KoefCommon);
		}

		private bool CanExecuteImportCommand()
		{
			return true;
		}

		private void ExecuteImportCommand()
		{
			xArosSprComWriteRead.SprXml.Read();
		}

        /// <summary>
        /// Refreshing first makes the dictionary match the current marks before the change. A
        /// missing 1100 key leaves the dictionary unchanged, but it is still applied.
        /// UnMarkAllCommand then stays disabled until ExecuteMarkAllCommand enables it again.
        /// </summary>
        protected override void ExecuteUnMarkAllCommand()
        {
            RefreshDictForCommon();
            var dictForCommon = DictForCommon;
            if(dictForCommon.ContainsKey(1100))
            {
                dictForCommon[1100] = false;
            }
            ArosMarkableViewConnector.ApplyMarks(DictForCommon);
            UnMarkAllCommand.IsEnabled = false;
        }

        /// <summary>
        /// Mirrors ExecuteUnMarkAllCommand: sets the 1100 entry to true and re-enables
        /// UnMarkAllCommand.
        /// </summary>
        protected override void ExecuteMarkAllCommand()
        {
            RefreshDictForCommon();
            var dictForCommon = DictForCommon;
            if(dictForCommon.ContainsKey(1100))
            {
                dictForCommon[1100] = true;
            }
            ArosMarkableViewConnector.ApplyMarks(DictForCommon);
            UnMarkAllCommand.IsEnabled = true;
        }

        /// <summary>
        /// Toggles the 1100 entry, so true becomes false and false becomes true. Unlike the
        /// mark-all pair, it leaves UnMarkAllCommand.IsEnabled as it was.
        /// </summary>
        protected override void ExecuteMarkOneCommand()
        {
            RefreshDictForCommon();
            var dictForCommon = DictForCommon;
            if(dictForCommon.ContainsKey(1100))
            {
                dictForCommon[1100] = !dictForCommon[1100];
            }
            ArosMarkableViewConnector.ApplyMarks(DictForCommon);
        }
		private void ExecuteMultiLineShortNameCommand()
		{
			ShortNameModeSelect = false;
			MultiLineShortNameModeSelect = true;
			entityControl.SetTemplateShownData(null, LeaderSettings.ShortNameMode.MultiLineShortName);
		}

		private void ExecuteShortNameCommand()
		{
			ShortNameModeSelect = true;
			MultiLineShortNameModeSelect = false;
			entityControl.SetTemplateShownData(null, LeaderSettings.ShortNameMode.ShortName);
		}
		private bool CanExecuteRedoCommand()
		{
			return true;
		}

		private void ExecuteRedoCommand()
		{
			entityControl.Redo();
		}

		private bool CanExecuteUndoCommand()
		{
			return true;
		}

		private void ExecuteUndoCommand()
		{
			entityControl.Undo();
		}
		private bool CanExecuteDoubleCommand()
		{
			return true;
		}

		private void ExecuteDoubleCommand()
		{
			entityControl.ExecuteCommand(CommandType.Double);
		}

		private bool CanExecuteDeleteCommand()
		{
			return true;
		}

		private void ExecuteDeleteCommand()
		{
			entityControl.ExecuteCommand(CommandType.Delete);
		}

		private bool CanExecuteEditCommand()
		{
			return true;
		}

		private void ExecuteEditCommand()
		{
			entityControl.ExecuteCommand(CommandType.Edit);
		}

		private bool CanExecuteAddItemCommand()
		{
			return true;
		}

		private void ExecuteAddItemCommand()
		{
			entityControl.ExecuteCommand(CommandType.AddItem);
		}

		private bool CanExecuteHideShowTreeCommand()
		{
			return true;
		}

		private void ExecuteHideShowTreeCommand()
		{
			entityControl.ExecuteCommand(CommandType.HideShowTree);
		}

		private bool CanExecuteAddGroupCommand()
		{
			return true;
		}

		private void ExecuteAddGroupCommand()
		{
			entityControl.ExecuteCommand(CommandType.AddGroup);
		}
		public CaltabexCommonWpf.Commands.AbstractCommand HideShowTreeCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand AddGroupCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand AddItemCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand EditCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand DeleteCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand DoubleCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand ImportCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand ExportCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand UndoCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand RedoCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand ShortNameCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand MultiLineShortNameCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand CopyCommand
		{
			get;
			set;
		}
		public CaltabexCommonWpf.Commands.AbstractCommand PasteCommand
		{
			get;
			set;
		}
		public bool ShortNameModeSelect
		{
			get;
			set;
		}
		public bool MultiLineShortNameModeSelect
		{
			get;
			set;
		}

		/// <summary>
		/// Evaluated on every read, so it reflects the user's export permission at the moment the
		/// binding reads it. Collapsed removes the button from layout instead of leaving a gap.
		/// </summary>
		public Visibility ExportCommandVisibility
		{
			get
			{
				if (!ArosUser.HavePermissionRecord(PermissionsAccessType.EditAccessType, Permissions.CoeffitientExport))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}
		/// <summary>
		/// Mirrors each flag of the hosted control into this view model, so the toolbar follows
		/// whatever the control currently allows.
		/// </summary>
		protected override void UpdateAllButtons()
		{
			// The "as" cast sends both a null ControlForCommon and a control lacking
			// CommonCommandInterface to the fallback branch.
			CommonCommandInterface commonCommandInterface = this.ControlForCommon as CommonCommandInterface;
			if (commonCommandInterface != null)
			{
				AddItemVisible = commonCommandInterface.AddItemVisible;
				AddGroupVisible = commonCommandInterface.AddGroupVisible;
				EditVisible = commonCommandInterface.EditVisible;
				DeleteVisible = commonCommandInterface.DeleteVisible;
				DoubleVisible = commonCommandInterface.DoubleVisible;
				AddItemEnabled = commonCommandInterface.AddItemEnabled;
				AddGroupEnabled = commonCommandInterface.AddGroupEnabled;
				ClipBoardEnabled = commonCommandInterface.ClipBoardEnabled;
				EditEnabled = commonCommandInterface.EditEnabled;
				DeleteEnabled = commonCommandInterface.DeleteEnabled;
				DoubleEnabled = commonCommandInterface.DoubleEnabled;
				HideShowTreeEnabled = commonCommandInterface.HideShowTreeEnabled;
				HideShowTreeVisible = commonCommandInterface.HideShowTreeVisible;
				CopyVisible = commonCommandInterface.CopyVisible;
				PasteVisible = commonCommandInterface.PasteVisible;
				MarkVisible = commonCommandInterface.MarkVisible;
				ExportVisible = commonCommandInterface.ExportVisible;
				ImportVisible = commonCommandInterface.ImportVisible;
				RedoEnabled = commonCommandInterface.RedoEnabled;
				UndoEnabled = commonCommandInterface.UndoEnabled;
				RedoVisible = commonCommandInterface.RedoVisible;
				UndoVisible = commonCommandInterface.UndoVisible;
				ShortNameVisible = commonCommandInterface.ShortNameVisible;
				MultiLineShortNameVisible = commonCommandInterface.MultiLineShortNameVisible;
				CopyEnabled = commonCommandInterface.CopyEnabled;
				PasteEnabled = commonCommandInterface.PasteEnabled;
				ExportEnabled = commonCommandInterface.ExportEnabled;
				ImportEnabled = commonCommandInterface.ImportEnabled;
				MarcOneEnabled = commonCommandInterface.MarcOneEnabled;
				MarkAllEnabled = commonCommandInterface.MarkAllEnabled;
				UnMarkAllEnabled = commonCommandInterface.UnMarkAllEnabled;
				ShoppingVisible = commonCommandInterface.ShoppingVisible;
			}
			else
			{
				// Fallback defaults: undo, redo, clipboard, copy, paste and unmark-all start
				// disabled, while add, edit, delete, double, import, export and marking start
				// enabled and visible.
				RedoEnabled = false;
				UndoEnabled = false;
				RedoVisible = Visibility.Visible;
				UndoVisible = Visibility.Visible;
				AddItemVisible = Visibility.Visible;
				AddGroupVisible = Visibility.Visible;
				EditVisible = Visibility.Visible;
				DeleteVisible = Visibility.Visible;
				DoubleVisible = Visibility.Visible;
				AddItemEnabled = true;
				AddGroupEnabled = true;
				ClipBoardEnabled = false;
				EditEnabled = true;
				DeleteEnabled = true;
				DoubleEnabled = true;
				HideShowTreeVisible = Visibility.Visible;
				CopyVisible = Visibility.Visible;
				PasteVisible = Visibility.Visible;
				MarkVisible = Visibility.Visible;
				ImportVisible = Visibility.Visible;
				ExportVisible = Visibility.Visible;
				ShortNameVisible = Visibility.Visible;
				MultiLineShortNameVisible = Visibility.Visible;
				CopyEnabled = false;
				PasteEnabled = false;
				ExportEnabled = true;
				ImportEnabled = true;
				MarcOneEnabled = true;
				MarkAllEnabled = true;
				UnMarkAllEnabled = false;
				// For example, a WithLines catalog gets Collapsed here and a WithoutLines catalog
				// gets Visible; any other Type also gets Collapsed.
				ShoppingVisible = this.Type == CoefficientReferenceType.WithoutLines ? Visibility.Visible : Visibility.Collapsed;
			}
			// Runs after either branch, so drag insertion never depends on the control's flags. A
			// null Control gives a null DragBuffer and therefore false, as does a buffer that holds
			// no dragged object.
			InsertRecordFromDragArrayCommand.IsEnabled = DragBuffer != null && DragBuffer.GetDragArray().Count > 0;
		}

		/// <summary>
		/// Returns null while no control is attached, which callers such as UpdateAllButtons must
		/// check for.
		/// </summary>
		public ZalviRix.ICaltabexDragable DragBuffer
		{
			get
			{
				return Control == null ? null : Control.DragBuffer;
			}
		}
		public event EventHandler InsertByDragArray;

		protected void OnInsertByDragArray()
		{
			// Copying the delegate to a local keeps a handler removed between the null check and
			// the call from causing a null invocation.
			EventHandler eventHandler = InsertByDragArray;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
		}

		public bool InsertVisible
		{
			get;
			set;
		}

		/// <summary>
		/// Derived on read from InsertVisible; false collapses the drag-insert button rather than
		/// hiding it.
		/// </summary>
		public Visibility InsertRecordFromDragArrayVisibility
		{
			get
			{
				return InsertVisible ? Visibility.Visible : Visibility.Collapsed;
			}
		}
	}
}
