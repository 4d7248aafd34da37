/*
 * Acts as a markable view model for the dismantling-works reference list. Its commands add groups
 * and items, hide or show a tree, edit, duplicate, delete, undo, redo, copy, paste and switch
 * between two short-name modes through the hosted entity control (016's SprTreeListControl over
 * the takedown coefficients of REF_KOEFF: a tree of groups beside their list); import and export go through 058's XML
 * exchange. Every CanExecute predicate shown returns true.
 * ControlOnUpdateAllButtons routes the control's notifications into the UpdateAllButtons override.
 * Marking goes through the hooks inherited from VmCaltabexMarkableViewConnector. For drag-and-drop,
 * the class implements IInsertableReference and raises InsertByDragArray through
 * OnInsertByDragArray.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows;
using System.Windows.Media;
using ArosCommon;
using ArosLeader.LeaderSettings;
using CaltabexCommonWpf.Commands;
using BrisaZo;
using ZalviRix;
using EvroNix;
using ElneRa;
using xArosTemplateGenerator;

namespace ArosLeader.ViewModel
{
	public class VmTakedownReference : VmCaltabexMarkableViewConnector, IInsertableReference

	{
		/// <summary>
		/// Made by the dock window creator: the drag buffer is the root's, shared by every
		/// reference.
		/// </summary>
		public VmTakedownReference(IVmDockRootWindow root)
			: base(root)
		{
			Title = "Демонтаж";
			DragBuffer = root.DragBuffer;
			InitCommands();
			var control = SprTreeView.SprTreeListControl.Takedown(DragBuffer);
			control.List.DragArrayCreated += ControlOnDragArrayCreated;
			control.List.Exit += (s, e) => Close();
			entityControl = control;
			entityControl.OnControlSelected += OnEntityControlSelected;
			entityControl.OnControlCurrentChanged += OnEntityControlCurrentChanged;
			entityControl.OnUpdateAllButtons += ControlOnUpdateAllButtons;
			HostControl(control);
		}
		public AbstractCommand InsertRecordFromDragArrayCommand
		{
			get;
			set;
		}
		/// <summary>
		/// Get-only auto-property: assignable only during construction, otherwise null.
		/// </summary>
		public ImageSource Icon { get; }
		/// <summary>
		/// Each command property is filled by InitCommands, which the constructor runs.
		/// </summary>
		public AbstractCommand HideShowTreeCommand { get; set; }
		public AbstractCommand AddGroupCommand { get; set; }
		
		public AbstractCommand AddItemCommand { get; set; }
		
		public AbstractCommand EditCommand { get; set; }
		public AbstractCommand DeleteCommand { get; set; }
		public AbstractCommand DoubleCommand { get; set; }
		public AbstractCommand ImportCommand { get; set; }
		public AbstractCommand ExportCommand { get; set; }
		public AbstractCommand UndoCommand { get; set; }
		public AbstractCommand RedoCommand { get; set; }
		public AbstractCommand ShortNameCommand { get; set; }
		public AbstractCommand MultiLineShortNameCommand { get; set; }
		public AbstractCommand CopyCommand { get; set; }
		public AbstractCommand PasteCommand { get; set; }
	
		
		private void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
		{
			OnInsertByDragArray();
		}
		/// <summary>
		/// Bridges an EventHandler notification to the virtual UpdateAllButtons, so a subscribed
		/// control reaches this class's override without knowing its type.
		/// </summary>
		private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
		}
		protected override void CaltabexViewDispose()
		{
			entityControl.OnControlSelected -= OnEntityControlSelected;
			entityControl.OnControlCurrentChanged -= OnEntityControlCurrentChanged;
			entityControl.OnUpdateAllButtons -= ControlOnUpdateAllButtons;
			entityControl.Dispose();
		}
		protected override void CaltabexViewSelectCurrentCell()
		{
			entityControl.SelectCurrentCell();
		}
		private void InitCommands()
		{
			InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => ExecuteInsertRecordFromDragArrayCommand(), o => CanExecuteInsertRecordFromDragArrayCommand());
			HideShowTreeCommand = new AbstractCommand("HideShowTreeCommand", o => ExecuteHideShowTreeCommand(), o => CanExecuteHideShowTreeCommand());
			AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
			AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
			EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
			DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
			DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
			ImportCommand = new AbstractCommand("ImportCommand", o => ExecuteImportCommand(), o => CanExecuteImportCommand());
			ExportCommand = new AbstractCommand("ExportCommand", o => ExecuteExportCommand(), o => CanExecuteExportCommand());
			UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
			RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
			ShortNameCommand = new AbstractCommand("ShortNameCommand", o => ExecuteShortNameCommand());
			MultiLineShortNameCommand = new AbstractCommand("MultiLineShortNameCommand", o => ExecuteMultiLineShortNameCommand());
			CopyCommand = new AbstractCommand("CopyCommand", o => ExecuteCopyCommand());
			PasteCommand = new AbstractCommand("PasteCommand", o => ExecutePasteCommand());
		}
		/// <summary>
		/// Always true, so insertion from the drag buffer never greys out on account of DragBuffer
		/// contents.
		/// </summary>
		private bool CanExecuteInsertRecordFromDragArrayCommand()
		{
			return true;
		}
		private void ExecuteInsertRecordFromDragArrayCommand()
		{
			OnInsertByDragArray();
		}
		/// <summary>
		/// Unlike the other commands, paste and copy have no CanExecute predicate in this class.
		/// </summary>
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
			xArosSprComWriteRead.SprXml.Write(xArosSprComWriteRead.SprXml.CrSpr.KoefDemontaz);
		}
		private bool CanExecuteImportCommand()
		{
			return true;
		}
		private void ExecuteImportCommand()
		{
			xArosSprComWriteRead.SprXml.Read();
		}
		protected override void ExecuteUnMarkAllCommand()
		{
			entityControl.ResetMarks();
			UpdateAllButtons();
		}
		protected override void ExecuteMarkAllCommand()
		{
			((SprTreeView.SprTreeListControl)entityControl).MarkAll();
			UpdateAllButtons();
		}
		protected override void ExecuteMarkOneCommand()
		{
			entityControl.ChangeMarks(MarkCommand.IsChecked == true);
			UpdateAllButtons();
		}
		/// <summary>
		/// The two modes exclude each other: choosing one clears the other's flag.
		/// </summary>
		private void ExecuteMultiLineShortNameCommand()
		{
			ShowShortNames(ShortNameMode.MultiLineShortName, RefbookFields.MultilineShortname);
		}
		private void ExecuteShortNameCommand()
		{
			ShowShortNames(ShortNameMode.ShortName, RefbookFields.ShortName);
		}
		private void ShowShortNames(ShortNameMode mode, RefbookFields field)
		{
			shortNameMode = mode;
			ShortNameModeSelect = mode == ShortNameMode.ShortName;
			MultiLineShortNameModeSelect = mode == ShortNameMode.MultiLineShortName;
			AdditionalData.TryGetValue(field, out var shownData);
			entityControl.SetTemplateShownData(shownData, mode);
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
		/// <summary>
		/// Set by the two short-name commands, each clearing the other.
		/// </summary>
		public bool ShortNameModeSelect { get; set; }
		public bool MultiLineShortNameModeSelect { get; set; }
		/// <summary>
		/// Get-only; without a constructor assignment it stays Visibility.Visible, the enum's zero
		/// value.
		/// </summary>
		public Visibility ExportCommandVisibility { get; }
		/// <summary>
		/// Has the toolbar ask every command again after the control changed.
		/// </summary>
		protected override void UpdateAllButtons()
		{
			base.UpdateAllButtons();
			foreach (var command in new[] { HideShowTreeCommand, AddGroupCommand, AddItemCommand, EditCommand, DeleteCommand, DoubleCommand, UndoCommand, RedoCommand, CopyCommand, PasteCommand })
				command.RaiseCanExecuteChanged();
		}
		#region IInsertableReference

		/// <summary>
		/// Fixed after construction because the property has no setter; the constructor takes the
		/// root's.
		/// </summary>
		public ICaltabexDragable DragBuffer { get; }
		public event EventHandler InsertByDragArray;
		protected void OnInsertByDragArray()
		{
			// The delegate is copied into a local before the null check, so an unsubscribe on
			// another thread between the check and the call cannot cause a null reference. With no
			// subscribers nothing is raised. The sender is this view model and the arguments carry
			// no data.
			var handler = InsertByDragArray;
			if (handler != null) handler(this, EventArgs.Empty);
		}
		#endregion

		/// <summary>
		/// Settable flag independent of InsertRecordFromDragArrayVisibility; setting it does not
		/// change that property.
		/// </summary>
		public bool InsertVisible { get; set; }

		public Visibility InsertRecordFromDragArrayVisibility { get; }
	}
}
