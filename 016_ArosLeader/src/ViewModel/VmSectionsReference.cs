/*
 * Acts as a markable view model for a reference list of document sections. It exposes its
 * operations to the view as command properties and takes part in drag-and-drop insertion through
 * IInsertableReference. Each operation has a CanExecute predicate and an Execute method, and every
 * predicate shown returns true, so this class never narrows when a command is available. Marking
 * one row, marking all, unmarking all, refreshing buttons, selecting the current cell and
 * disposing are overrides of hooks from VmCaltabexMarkableViewConnector, which decides when they run.
 */
using BelsaTia.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using ArosBackup;
using ArosCommon;
using CaltabexCommonWpf.Commands;
using BrisaZo;
using EvroNix;
using ElneRa;
using BrisaZo;
using ZalviRix;
using EvroNix;
using ElneRa;
using xArosTemplateGenerator;
using System.Windows;
namespace ArosLeader.ViewModel
{
	public class VmSectionsReference : VmCaltabexMarkableViewConnector, IInsertableReference
	{
		/// <summary>
		/// Made by the dock window creator: the drag buffer is the root's, shared by every
		/// reference, and each command pairs its Execute with its CanExecute.
		/// </summary>
		public VmSectionsReference(IVmDockRootWindow root)
			: base(root)
		{
			Title = "Разделы";
			DragBuffer = root.DragBuffer;
			InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => ExecuteInsertRecordFromDragArrayCommand(), o => CanExecuteInsertRecordFromDragArrayCommand());
			AddCommand = new AbstractCommand("AddCommand", o => ExecuteAddCommand(), o => CanExecuteAddCommand());
			DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
			EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
			DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
			RefreshCommand = new AbstractCommand("RefreshCommand", o => ExecuteRefreshCommand(), o => CanExecuteRefreshCommand());
			UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
			RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
			ImportCommand = new AbstractCommand("ImportCommand", o => ExecuteImportCommand(), o => CanExecuteImportCommand());
			ExportCommand = new AbstractCommand("ExportCommand", o => ExecuteExportCommand(), o => CanExecuteExportCommand());
			// The list of the sections (REF_SECTION of the program's database) the screen shows and
			// changes; 010's list of the year base's sections reloading rereads it.
			View = new SprView2Control(DragBuffer, "REF_SECTION");
			View.JoinScreen(() => CloseCommand.Execute(null));
			View.OnClickExecuted += ViewOnOnClickExecuted;
			View.DragArrayCreated += ControlOnDragArrayCreated;
			BrisaZo.Section.DbSectionItemList.Reloaded += DbSectionItemListOnReloaded;
			HostControl(View);
		}

		internal SprView2Control View { get; }
		/// <summary>
		/// Get-only auto-property, so it can be assigned only in a constructor or initializer;
		/// otherwise it reads as null.
		/// </summary>
		public ImageSource Icon { get; }
		public AbstractCommand InsertRecordFromDragArrayCommand
		{
			get;
			set;
		}
		/// <summary>
		/// Auto-properties that the constructor fills; a caller may replace them.
		/// </summary>
		public AbstractCommand AddCommand { get; set; }
		public AbstractCommand DoubleCommand { get; set; }
		public AbstractCommand EditCommand { get; set; }
		public AbstractCommand DeleteCommand { get; set; }
		public AbstractCommand RefreshCommand { get; set; }
		public AbstractCommand UndoCommand { get; set; }
		public AbstractCommand RedoCommand { get; set; }
		public AbstractCommand ImportCommand { get; set; }
		public AbstractCommand ExportCommand { get; set; }
		/// <summary>
		/// EventHandler-shaped, so it can be subscribed directly to any plain EventHandler event.
		/// </summary>
		private void DbSectionItemListOnReloaded(object sender, EventArgs eventArgs)
		{
			Reload();
		}
		private void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
		{
			OnInsertByDragArray();
		}
		private void ViewOnOnClickExecuted(object sender, EventArgs eventArgs)
		{
		}
		private void Reload()
		{
			View.ExecuteRefreshRows();
		}
		private void UpdateUndoRedo()
		{
		}
		/// <summary>
		/// Always true, so the insert command stays enabled whatever DragBuffer holds.
		/// </summary>
		private bool CanExecuteInsertRecordFromDragArrayCommand()
		{
			return true;
		}
		private void ExecuteInsertRecordFromDragArrayCommand()
		{
			OnInsertByDragArray();
		}
		private bool CanExecuteExportCommand()
		{
			return true;
		}
		private void ExecuteExportCommand()
		{
			ArosLeader.Models.ControlActions.DataGridLocal.Commands.GridManagers.ExportManager(View).ExportTo();
		}
		private bool CanExecuteImportCommand()
		{
			return true;
		}
		private void ExecuteImportCommand()
		{
			// No part of the repository describes the file the sections are imported from.
			Logger.LoggerHelpMethods.Dialoger?.InformationDialog("Не удалось импортировать разделы: формат файла разделов неизвестен.", null);
		}
		/// <summary>
		/// The base class calls this to refresh button state; the three mark overrides below are
		/// its entry points for marking one row, unmarking all and marking all.
		/// </summary>
		protected override void UpdateAllButtons()
		{
		}
		protected override void ExecuteMarkOneCommand()
		{
			View.ExecuteMarkRow();
		}
		protected override void ExecuteUnMarkAllCommand()
		{
			View.ExecuteUnMarkAll();
		}
		protected override void ExecuteMarkAllCommand()
		{
			View.ExecuteMarkAll();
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
		private bool CanExecuteRefreshCommand()
		{
			return true;
		}
		private void ExecuteRefreshCommand()
		{
			Reload();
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
		private bool CanExecuteDoubleCommand()
		{
			return true;
		}
		private void ExecuteDoubleCommand()
		{
			View.ExecuteDouble();
		}
		private bool CanExecuteAddCommand()
		{
			return true;
		}
		private void ExecuteAddCommand()
		{
			View.CreateNewRow();
		}
		protected override void CaltabexViewDispose()
		{
			BrisaZo.Section.DbSectionItemList.Reloaded -= DbSectionItemListOnReloaded;
			View.Dispose();
		}
		protected override void CaltabexViewSelectCurrentCell()
		{
			View.SelectCurrentCell();
		}
		#region IInsertableReference

		/// <summary>
		/// Get-only, so the drag buffer cannot be replaced once construction finishes; the
		/// constructor takes the root's.
		/// </summary>
		public ICaltabexDragable DragBuffer { get; }
		public event EventHandler InsertByDragArray;
		protected void OnInsertByDragArray()
		{
			InsertByDragArray?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		/// <summary>
		/// Settable flag held apart from InsertRecordFromDragArrayVisibility; nothing in this class
		/// derives either value from the other.
		/// </summary>
		public bool InsertVisible { get; set; }

		/// <summary>
		/// Get-only; unless a constructor assigns it, it holds Visibility.Visible, the enum's zero
		/// value, so the insert element shows by default.
		/// </summary>
		public Visibility InsertRecordFromDragArrayVisibility { get; }
	}
}
