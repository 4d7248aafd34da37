/*
 * Backs the object cost estimate screen. It builds the toolbar commands, and each command calls
 * into the grid helper `EstimateGrid`, which holds the rows, the undo history and the Excel export. Their
 * enabled state is kept current by `UpdateAllButtons` and `UpdateUndoRedo`, which the view's
 * events call back into. The parent view supplies the tree visibility, the focused element, the
 * combo boxes and the print template id. `EstimateGrid` is released in `CaltabexViewDispose`, so nothing here
 * should use it after disposal.
 */
namespace ArosLeader.ViewModel
{
	using BelsaTia.ViewModel;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;

	using Aros.Tools;

	using ArosCommon;
	using CaltabexCommonWpf.Commands;

	using MellaTix;

	using ArosLeader.Dialogs;
	using ArosLeader.View;




	using xArosTemplateGenerator;


	using ComboBox = System.Windows.Controls.ComboBox;
	using MessageBox = System.Windows.MessageBox;
	using MessageBoxButton = System.Windows.MessageBoxButton;

	public partial class VmArosObjectEstimate : VmCaltabexViewConnector
	{
		/// <summary>
		/// Made by the dock window creator over a new object estimate.
		/// </summary>
		public VmArosObjectEstimate(ElneRa.IVmDockRootWindow root)
			: this(root, null)
		{
		}

		/// <summary>
		/// Opens the object estimate given (else a new one): CreateCommands makes the commands, the
		/// grid helper shows the estimate's rows and tells of its changes, and the parent view is
		/// the estimate's own.
		/// </summary>
		public VmArosObjectEstimate(ElneRa.IVmDockRootWindow root, Guid? id)
			: base(root)
		{
			CreateCommands();
			var grid = new ObjectEstimateGrid(id);
			Title = "Объектная смета: " + grid.EstimateName;
			EstimateGrid = grid;
			ParentView = new ObjectEstimateParentView(this, grid);
			grid.UpdateAllButtons += ArosObjectEstimateViewOnUpdateAllButtons;
			grid.UpdateUndoRedo += ArosObjectEstimateViewOnUpdateUndoRedo;
			HostControl(grid);
		}

		#region Properties

		public ImageSource Icon => Properties.Resources.object_estimates_16.ToImageSource();

		#endregion

		/// <summary>
		/// Keeps the split button in step with the view's split visibility event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArosObjectEstimateViewOnSplitVisibleChanged(object sender, EventArgs eventArgs)
		{
			UpdateSplitButton();
		}

		/// <summary>
		/// Besides refreshing every command, raises `IsReadOnlyMode` so bindings on that property
		/// re-read it after the view changes state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArosObjectEstimateViewOnUpdateAllButtons(object sender, EventArgs eventArgs)
		{
			UpdateAllButtons();
			OnPropertyChanged("IsReadOnlyMode");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArosObjectEstimateViewOnUpdateUndoRedo(object sender, EventArgs eventArgs)
		{
			UpdateUndoRedo();
		}

		/// <summary>
		/// Unsubscribes from view events before disposing `EstimateGrid`, so no late event reaches a disposed
		/// helper. The null-conditional call and the reset to null let this run twice without
		/// error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CaltabexViewDispose()
		{
			UnSubscribeToArosViewEvents();
			EstimateGrid?.Dispose();
			EstimateGrid = null;
			DisposeButtons();
		}

		/// <summary>
		/// Outside edit mode, moves the grid cursor to the column bound to `IskComWriteRead`. In
		/// edit mode the current cell is left alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CaltabexViewSelectCurrentCell()
		{
			if (!ViewEditMode)
			{
				EstimateGrid.MoveToCurrentColumn(typeof(xArosSprComWriteRead.IskComWriteRead));
			}
		}

		#region Commands

		/// <summary>
		/// Each command pairs an Execute method with its CanExecute test. `DefaultPrintCommand` runs
		/// its print inside a wait dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateCommands()
		{
			OpenAlgorithmsDialogCommand = new ProxyCommand(param => ExecuteOpenAlgorithmsDialogCommand(), param => CanExecuteOpenAlgorithmsDialogCommand());
			AddSectionCommand = new ProxyCommand(param => ExecuteAddSectionCommand(), param => CanExecuteAddSectionCommand());
			AddNewEstimateCommand = new ProxyCommand(param => ExecuteAddNewEstimateCommand(), param => CanExecuteAddNewEstimateCommand());
			AddEstimateCommand = new ProxyCommand(param => ExecuteAddEstimateCommand(), param => CanExecuteAddEstimateCommand());
			AddCoefficientCommand = new ProxyCommand(param => ExecuteAddCoefficientCommand(), param => CanExecuteAddCoefficientCommand());
			AddEndingCommand = new ProxyCommand(param => ExecuteAddEndingCommand(), param => CanExecuteAddEndingCommand());
			EditCommand = new ProxyCommand(param => ExecuteEditCommand(), param => CanExecuteEditCommand());
			DoubleCommand = new ProxyCommand(param => ExecuteDoubleCommand(), param => CanExecuteDoubleCommand());
			DeleteCommand = new ProxyCommand(param => ExecuteDeleteCommand(), param => CanExecuteDeleteCommand());
			UndoCommand = new ProxyCommand(param => ExecuteUndoCommand(), param => CanExecuteUndoCommand());
			RedoCommand = new ProxyCommand(param => ExecuteRedoCommand(), param => CanExecuteRedoCommand());
			WordWrapCommand = new ProxyCommand(param => ExecuteWordWrapCommand(), param => CanExecuteWordWrapCommand());
			// Disabled when `ViewId` is 8. `HideEstimateListVisibility` uses the same test to
			// collapse the button, so change both together.
			HideEstimateListCommand = new ProxyCommand(param => ExecuteHideEstimateListCommand(), param => ViewId !=8);
			// Has no CanExecute test, so export is always available.
			ExportCommand = new ProxyCommand(param => ExecuteExportCommand()) { Caption = "Export in Excel" };
			DefaultPrintCommand = new ProxyCommand(param => DispatcherDispose.ShowWaitDialog("Печать...", "объектной сметы", i => ExecuteDefaultPrintCommand(i)), param => CanExecuteDefaultPrintCommand());
		}

		/// <summary>
		/// The file name is `LocalFormula`, an underscore, then a time stamp on the 24-hour clock,
		/// so an export at 14:05 ends in `_1405`. The empty first argument goes to `EstimateGrid.ExportExcel`
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteExportCommand()
		{
			EstimateGrid.ExportExcel("", ParentView.LocalFormula + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm"));
		}

		/// <summary>
		/// Enabled only for a positive template id. `ParentView` must be a `VmArosSmetaTreeItem`,
		/// otherwise the `as` cast yields null and the property read throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteDefaultPrintCommand()
		{
			var id = (ParentView as VmArosSmetaTreeItem).ServerTemplateGenerator;
			return id > 0 ? true : false;
		}

		/// <summary>
		/// Picks the template from the parent's `ServerTemplateGenerator`. With 104 it looks up the
		/// `SprDoc` row whose `Id_Nabor` is 1 and whose `Id_User` equals `ViewId`, and passes that
		/// row's `FullCode`. If no row matches, it returns without printing. With 25 the id itself
		/// is passed along with the default local template. Any other id uses the default template
		/// with no extra argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteDefaultPrintCommand(IWaitDialog dialog)
		{
			var id = (ParentView as VmArosSmetaTreeItem).ServerTemplateGenerator;
			switch (id)
			{
				case 104:
					var sprResEsn = ArosConnector.Context.SprDoc.FirstOrDefault(s => s.Id_Nabor == 1 && s.Id_User == (long)ViewId);
					if (sprResEsn == null)
					{
						return;
					}
					GetTemplateGenerator(dialog, (long)xArosLocalConstant.ViewTemplate.LocalResourceEsn, sprResEsn.FullCode);
					break;
				case 25:
					GetTemplateGenerator(dialog, (long)xArosLocalConstant.ViewTemplate.LocalDefault, id);
					break;
				default:
					GetTemplateGenerator(dialog, (long)xArosLocalConstant.ViewTemplate.LocalDefault);
					break;
			}
		}

		/// <summary>
		/// Any state other than Collapsed, including Hidden, becomes Collapsed. Only Collapsed
		/// becomes Visible. `EstimateListVisible` is then raised so bound controls re-read it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteHideEstimateListCommand()
		{
			ParentView.TreeViewVisible =
				ParentView.TreeViewVisible == System.Windows.Visibility.Collapsed
					? System.Windows.Visibility.Visible
					: System.Windows.Visibility.Collapsed;

			OnPropertyChanged("EstimateListVisible");
		}

		/// <summary>
		/// Redo is allowed whenever `EstimateGrid` reports it. Otherwise it is allowed only outside read-only
		/// mode, and only if some row in `KufRedo` has `CODE_POS` above 0. For example, rows with
		/// `CODE_POS` 0 and 3 enable it; rows with only 0 do not. `CODE_POS` must hold a long, or
		/// the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteRedoCommand()
		{
			if (EstimateGrid.CanRedo())
			{
				return true;
			}
			if (IsReadOnlyMode)
			{
				return false;
			}
			if (EstimateGrid.GetDataTable(s => s.KufRedo).ToCollection().Any(o => (long)o["CODE_POS"] > 0))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteRedoCommand()
		{
			EstimateGrid.Redo();
		}

		/// <summary>
		/// Same rule as redo, applied to the `KufHistory` table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteUndoCommand()
		{
			if (EstimateGrid.CanUndo())
			{
				return true;
			}
			if (IsReadOnlyMode)
			{
				return false;
			}
			if (EstimateGrid.GetDataTable(s => s.KufHistory).ToCollection().Any(o => (long)o["CODE_POS"] > 0))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteUndoCommand()
		{
			EstimateGrid.Undo();
		}

		/// <summary>
		/// Always true, so a focused TextBox's wrapping can be switched on as well as off; with any
		/// other focus the command does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteWordWrapCommand()
		{
			return true;
		}

		/// <summary>
		/// Toggles wrapping only on a focused TextBox. With any other focus the command does
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteWordWrapCommand()
		{
			var focusedElement = ((ParentView.ArosView as UserControlObjectEstimate)).FocusedUIElement;
			if (focusedElement is TextBox)
			{
				var textBox = (TextBox)focusedElement;
				textBox.TextWrapping = textBox.TextWrapping == TextWrapping.Wrap ? TextWrapping.NoWrap : TextWrapping.Wrap;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteDeleteCommand()
		{
			return IsNotReadOnlyMode();
		}

		/// <summary>
		/// Refreshes every command after the row is removed, so enabled states are re-queried
		/// against the new grid contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteDeleteCommand()
		{
			EstimateGrid.DeleteCurrentObjectEstimate();
			UpdateAllButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteDoubleCommand()
		{
			return IsNotReadOnlyMode();
		}

		/// <summary>
		/// Activates the parent view before duplicating the current row, then refreshes all
		/// commands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteDoubleCommand()
		{
			ParentView.SelectView();
			Debug.Print("ExecuteDoubleCommand:ProgramEstimateSelectView");
			EstimateGrid.DoubleCurrentObjectEstimate();
			UpdateAllButtons();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteEditCommand()
		{
			return true;
		}

		/// <summary>
		/// Flipping `ViewEditMode` is what `UpdateAllButtons` reads to enable or disable the four
		/// header combo boxes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteEditCommand()
		{
			ViewEditMode = !ViewEditMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteAddEndingCommand()
		{
			return IsNotReadOnlyMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteAddEndingCommand()
		{
			EstimateGrid.InsertEmptyFix();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteAddCoefficientCommand()
		{
			return IsNotReadOnlyMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteAddCoefficientCommand()
		{
			EstimateGrid.InsertEmptyCoeff();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteAddEstimateCommand()
		{
			return IsNotReadOnlyMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteAddEstimateCommand()
		{
			EstimateGrid.InsertEmptyLsr();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteAddNewEstimateCommand()
		{
			return IsNotReadOnlyMode();
		}

		/// <summary>
		/// Inserts a copy only when the current estimate row is not already new, so repeated
		/// presses on a fresh row add nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteAddNewEstimateCommand()
		{
			if (!EstimateGrid.IsNewCurrentLsr())
			{
				EstimateGrid.InsertCopyLsr();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteAddSectionCommand()
		{
			return IsNotReadOnlyMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteAddSectionCommand()
		{
			EstimateGrid.InsertNewRazdel();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecuteOpenAlgorithmsDialogCommand()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExecuteOpenAlgorithmsDialogCommand()
		{
			EstimateGrid.RecalculateByDialog();
		}

		public ICommand OpenAlgorithmsDialogCommand
		{
			get;
			set;
		}


		public AbstractCommand AddSectionCommand { get; set; }

		public AbstractCommand AddNewEstimateCommand { get; set; }

		public AbstractCommand AddEstimateCommand { get; set; }

		public AbstractCommand AddCoefficientCommand { get; set; }

		public AbstractCommand AddEndingCommand { get; set; }

		public AbstractCommand EditCommand { get; set; }

		public AbstractCommand DoubleCommand { get; set; }

		public AbstractCommand DeleteCommand { get; set; }

		public AbstractCommand UndoCommand { get; set; }

		public AbstractCommand RedoCommand { get; set; }

		public ICommand WordWrapCommand { get; set; }

		public ICommand HideEstimateListCommand { get; set; }

		public AbstractCommand DefaultPrintCommand { get; set; }

		public AbstractCommand ExportCommand { get; set; }

		#endregion

		/// <summary>
		/// Collapses the hide-list button for the same `ViewId` that disables
		/// `HideEstimateListCommand`.
		/// </summary>
		public Visibility HideEstimateListVisibility
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ViewId != 8 ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Refreshes only undo and redo, for history changes that leave the other commands' state
		/// as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateUndoRedo()
		{
			UndoCommand.RaiseCanExecuteChanged();
			RedoCommand.RaiseCanExecuteChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void UpdateAllButtons()
		{
			// The shared helper refreshes first, then each command here. The four header combo
			// boxes are enabled only while `ViewEditMode` is false, so they lock during editing.
			// Both controls must exist on `UserControlObjectEstimate`, and `ParentView.ArosView`
			// must be that control type, or the casts throw.
			SupportUiElementsHelper.UpdateAllButtons();
			((AbstractCommand)WordWrapCommand).RaiseCanExecuteChanged();
			DoubleCommand.RaiseCanExecuteChanged();
			AddEndingCommand.RaiseCanExecuteChanged();
			AddCoefficientCommand.RaiseCanExecuteChanged();
			AddSectionCommand.RaiseCanExecuteChanged();
			AddEstimateCommand.RaiseCanExecuteChanged();
			AddNewEstimateCommand.RaiseCanExecuteChanged();
			DeleteCommand.RaiseCanExecuteChanged();
			((AbstractCommand)HideEstimateListCommand).RaiseCanExecuteChanged();
			((ComboBox)((ParentView.ArosView as UserControlObjectEstimate)).geltInicVariantEdit).IsEnabled = !ViewEditMode;
			((ComboBox)((ParentView.ArosView as UserControlObjectEstimate)).geltInicYearEstim).IsEnabled = !ViewEditMode;
			((ComboBox)((ParentView.ArosView as UserControlObjectEstimate)).geltInicSmetRaschet).IsEnabled = !ViewEditMode;
			((ComboBox)((ParentView.ArosView as UserControlObjectEstimate)).geltInicRegion).IsEnabled = !ViewEditMode;

            DefaultPrintCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Reads its items straight from `DefaultPrintCommand`, so the menu reflects whatever that
		/// command holds at binding time.
		/// </summary>
		public IEnumerable<VmMenuItem> PrintTemplates
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DefaultPrintCommand.VmMenuItems;
			}
		}

		/// <summary>
		/// Shows the Excel icon for an `ArosExcel` server and the printer icon for any other
		/// server.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Image GetIcon(ViewApplication server)
		{
            return new Image
            {
                Source = server == ViewApplication.ArosExcel
                             ? Properties.Resources.Excel_16x16.ToBitmapImage()
                             : Properties.Resources.Printer_16x16.ToBitmapImage()
            };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<VmMenuItem> MakePrintMenu()
		{
			var menu = new List<VmMenuItem>();

			return menu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanExecute(VmMenuItem vmMenuItem)
		{
			return true;
		}

		/// <summary>
		/// Runs the chosen template by its caption against the parent's `FullCode`. The caption is
		/// then saved as `LastPrintTemplate`, and only after the run returns, so a failing run
		/// leaves the previous choice stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Execute(VmMenuItem vmMenuItem, IWaitDialog dialog)
		{
			Execute(vmMenuItem.MenuItemCaption, ((VmArosSmetaTreeItem)ParentView).FullCode);
			IsolatedStorageSettings.SaveSetting("LastPrintTemplate", vmMenuItem.MenuItemCaption);
		}

		/// <summary>
		/// Opens `DebugPanel` modally, sized to the parent window's current render size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowDebugPanel()
		{
			var dialog = new DebugPanel();
			dialog.SetWindowSize(this.ParentView.ArosWindow.RenderSize);
			dialog.ShowDialog();
		}

	}
}
