/*
 * Serves as the view model for a docked window listing the coefficients of a price list's
 * technical part. Callers fill in the price identity, the old normative base ids and the
 * ToEstimateAction. ToEstimate forwards to that action, and UpdateContent queues a layout-scheme
 * load for the matching price. Closing saves the layout scheme before handing off to the base
 * close.
 */
using System.Windows;
using System.Windows.Forms.Integration;
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Threading;
using BelsaTia.ViewModel;
using CaltabexCommonWpf.Commands;
using CaltabexCommonWpf.Parent;
using ElneRa;
namespace ArosLeader.ViewModel
{
	internal class VmCoefficientFromTechnicalPartReference : DockWindowViewModel, IVmCoefficientFromTechnicalPartReference, IVmDockWindow, INotifyPropertyChanged
	{
		/// <summary>
		/// Made by the dock window creator, with its commands; the caller fills in the price.
		/// </summary>
		public VmCoefficientFromTechnicalPartReference(IVmDockRootWindow root)
			: base(root)
		{
			Title = "Коэффициенты технической части";
			InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => ExecuteInsertRecordFromDragArrayCommand(), o => CanExecuteInsertRecordFromDragArrayCommand());
			ShortNameCommand = new AbstractCommand("ShortNameCommand", o => ExecuteShortNameCommand());
			MultiLineShortNameCommand = new AbstractCommand("MultiLineShortNameCommand", o => ExecuteMultiLineShortNameCommand());
			// The list of the price's technical-part coefficients, read only: the technical part
			// (R_TP of the regulations base) is kept in a format the repository does not hold, so
			// the list stays empty.
			List = new SprView2Control(root.DragBuffer, "R_TP") { isReadOnly = true };
			List.col01.HeaderText = "Наименование";
			List.col02.HeaderText = "Значение";
			List.col02.Visible = true;
			List.Exit += (s, e) => Close();
			Content = new WindowsFormsHost { Child = List };
			ShortNameModeSelect = true;
		}

		internal SprView2Control List { get; }

		public ImageSource Icon
		{
			get
			{
				return null;
			}
		}
		private bool CanExecuteInsertRecordFromDragArrayCommand()
		{
			return true;
		}

		private void ExecuteInsertRecordFromDragArrayCommand()
		{
			Logger.LoggerHelpMethods.Dialoger?.InformationDialog("Записи в справочник технической части не вставляются: техническая часть расценки (R_TP базы нормативов) хранится в формате, которого нет в программе.", null);
		}

		private void ExecuteMultiLineShortNameCommand()
		{
			SetShortName(false);
		}

		private void ExecuteShortNameCommand()
		{
			SetShortName(true);
		}
		/// <summary>
		/// The short name mode shows the names on one line, the multi-line mode wraps them.
		/// </summary>
		private void SetShortName(bool shortName)
		{
			ShortNameModeSelect = shortName;
			MultiLineShortNameModeSelect = !shortName;
			List.col01.DefaultCellStyle.WrapMode = shortName ? System.Windows.Forms.DataGridViewTriState.False : System.Windows.Forms.DataGridViewTriState.True;
			List.sprViewGridView.AutoSizeRowsMode = shortName ? System.Windows.Forms.DataGridViewAutoSizeRowsMode.None : System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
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
		public WindowsFormsHost Content
		{
			get;
			protected set;
		}
		/// <summary>
		/// Saving before the base call captures the layout ahead of whatever the base close does.
		/// </summary>
		protected override void OnClose()
		{
			SaveLayoutSheme();
			base.OnClose();
			List.Dispose();
		}

		private void SaveLayoutSheme()
		{
			UiLayoutDispatcher.LayoutDispatcher.LaloutSheme.SaveSheme("CoefficientsPriceSheme");
		}
		public override bool IsSelected
		{
			get;
			set;
		}
		public int PriceTypeSystem
		{
			get;
			set;
		}
		public string PriceCode
		{
			get;
			set;
		}
		public string PriceName
		{
			get;
			set;
		}
		public Action ToEstimateAction
		{
			get;
			set;
		}
		public Guid IdOldNormativeBase
		{
			get;
			set;
		}
		public Guid IdOldRecordNormativeBase
		{
			get;
			set;
		}
		/// <summary>
		/// Always true, paired with an empty InvalidDescription, so this window never reports a
		/// validation error.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return true;
			}
		}

		public string InvalidDescription
		{
			get
			{
				return string.Empty;
			}
		}
		public CaltabexCommonWpf.Commands.AbstractCommand InsertRecordFromDragArrayCommand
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
		/// <summary>
		/// A null ToEstimateAction makes this a no-op instead of throwing.
		/// </summary>
		private void ToEstimate()
		{
			if (ToEstimateAction != null)
			{
				ToEstimateAction();
			}
		}

		/// <summary>
		/// BeginInvoke queues the work on the calling thread's dispatcher, so the comparison reads
		/// PriceCode when the queued work runs, not at call time. The scheme loads only when
		/// PriceCode equals GlobalTvm.Code; a different code leaves the layout untouched.
		/// </summary>
		public void UpdateContent()
		{
			Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
			{
				if (PriceCode == GlobalTvm.Code)
				{
					UiLayoutDispatcher.LayoutDispatcher.LaloutSheme.LoadSheme("CoefficientsPriceSheme");
				}
			}));
		}
	}
}
