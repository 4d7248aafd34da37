/*
 * Acts as a markable view model for the dismantling-works reference list. Its commands add groups
 * and items, hide or show a tree, edit, duplicate, delete, import, export, undo, redo, copy, paste
 * and switch between two short-name modes, and every CanExecute predicate shown returns true.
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
		}
		protected override void CaltabexViewSelectCurrentCell()
		{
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
		}

		private void ExecuteCopyCommand()
		{
		}

		private bool CanExecuteExportCommand()
		{
			return true;
		}
		private void ExecuteExportCommand()
		{
		}
		private bool CanExecuteImportCommand()
		{
			return true;
		}
		private void ExecuteImportCommand()
		{
		}
		protected override void ExecuteUnMarkAllCommand()
		{
		}
		protected override void ExecuteMarkAllCommand()
		{
		}
		protected override void ExecuteMarkOneCommand()
		{
		}
		private void ExecuteMultiLineShortNameCommand()
		{
		}
		private void ExecuteShortNameCommand()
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
		private bool CanExecuteDoubleCommand()
		{
			return true;
		}
		private void ExecuteDoubleCommand()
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
		private bool CanExecuteAddItemCommand()
		{
			return true;
		}
		private void ExecuteAddItemCommand()
		{
		}
		private bool CanExecuteHideShowTreeCommand()
		{
			return true;
		}
		private void ExecuteHideShowTreeCommand()
		{
		}
		private bool CanExecuteAddGroupCommand()
		{
			return true;
		}
		private void ExecuteAddGroupCommand()
		{
		}
		/// <summary>
		/// Two independent settable flags; nothing here keeps them mutually exclusive, so both can
		/// be true at once.
		/// </summary>
		public bool ShortNameModeSelect { get; set; }
		public bool MultiLineShortNameModeSelect { get; set; }
		/// <summary>
		/// Get-only; without a constructor assignment it stays Visibility.Visible, the enum's zero
		/// value.
		/// </summary>
		public Visibility ExportCommandVisibility { get; }
		protected override void UpdateAllButtons()
		{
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
