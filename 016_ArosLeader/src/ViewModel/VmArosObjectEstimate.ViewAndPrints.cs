/*
 * The rest of VmArosObjectEstimate: the grid helper and the view the screen sits in, the view's id,
 * its edit and read-only modes, the release of the view's events and buttons, the split button's
 * refresh, and the prints, which go to the template generator (the print server).
 */
using ArosCommon;
using CaltabexCommonWpf.Commands;

namespace ArosLeader.ViewModel
{
	public partial class VmArosObjectEstimate
	{
		private IObjectEstimateGrid EstimateGrid { get; set; }

		public IArosParentView ParentView { get; set; }

		public int ViewId { get; set; }

		public bool ViewEditMode { get; set; }

		public bool IsReadOnlyMode { get; set; }

		private bool IsNotReadOnlyMode()
		{
			return !IsReadOnlyMode;
		}

		/// <summary>
		/// The grid helper's events, subscribed by the constructor.
		/// </summary>
		private void UnSubscribeToArosViewEvents()
		{
			var grid = EstimateGrid as ObjectEstimateGrid;
			if (grid == null) return;
			grid.UpdateAllButtons -= ArosObjectEstimateViewOnUpdateAllButtons;
			grid.UpdateUndoRedo -= ArosObjectEstimateViewOnUpdateUndoRedo;
		}

		private void DisposeButtons()
		{
			OpenAlgorithmsDialogCommand = null;
			AddSectionCommand = null;
			AddNewEstimateCommand = null;
			AddEstimateCommand = null;
			AddCoefficientCommand = null;
			AddEndingCommand = null;
			EditCommand = null;
			DoubleCommand = null;
			DeleteCommand = null;
			UndoCommand = null;
			RedoCommand = null;
			WordWrapCommand = null;
			HideEstimateListCommand = null;
			DefaultPrintCommand = null;
			ExportCommand = null;
		}

		private void UpdateSplitButton()
		{
			((AbstractCommand)HideEstimateListCommand).RaiseCanExecuteChanged();
		}

		private void GetTemplateGenerator(IWaitDialog dialog, long viewTemplate, object parameter = null)
		{
			xArosTemplateGenerator.PrintServer.Print(viewTemplate, parameter, null);
		}

		private void Execute(string templateCaption, string fullCode)
		{
			xArosTemplateGenerator.PrintServer.Print(templateCaption, fullCode, null);
		}
	}
}
