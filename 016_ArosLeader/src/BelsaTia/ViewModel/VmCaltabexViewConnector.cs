/*
 * Base class for dock-window view models that wrap a Windows Forms control in a WindowsFormsHost.
 * It gives subclasses overridable hooks for cell selection, disposal and button refresh.
 * HostControl puts a screen's control into Content (the view shows it), hooks the host's first
 * load and the control's button refresh, and makes the control the view's grid control when it is
 * one and this screen the view's data context.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using ArosCommon;


using ElneRa;
using ArosLeader.ViewModel;

namespace BelsaTia.ViewModel
{
	public abstract class VmCaltabexViewConnector :
		DockWindowViewModel
	{
		protected VmCaltabexViewConnector(IVmDockRootWindow root)
			: base(root)
		{
		}

		public WindowsFormsHost Content { get; protected set; }

		/// <summary>
		/// The state of the screen's view (the hosted grid control, the tab control its tabs open in,
		/// the view's data context), the screen's own state and its caption.
		/// </summary>
		public ViewState ViewState { get; } = new ViewState();

		public ViewModelState ViewModelState { get; } = new ViewModelState();

		public string ViewModelCaption { get; set; }

		private WinFormsContextMenuConnector Connector { get; set; }

		public bool InitInProcess { get; set; } = true;

		protected void HostControl(Control control)
		{
			Content = new WindowsFormsHost { Child = control };
			Content.Loaded += ContentOnLoaded;
			SubscribeControlEvents();
			var viewControl = control as IArosViewControl;
			if (viewControl != null)
				ViewState.ViewControl = viewControl;
			ViewState.ViewDataContext = this;
		}

		/// <summary>
		/// Focuses the hosted child on the first load only, while InitInProcess keeps its initial
		/// true, and clears the flag.
		/// </summary>
		private void ContentOnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			if (!InitInProcess)
				return;
			InitInProcess = false;
			Content.Child.Focus();
		}

		protected ContextMenuStrip CaltabexContextMenu { get; set; }


		protected virtual void CaltabexViewSelectCurrentCell()
		{
		}

		protected virtual void CaltabexViewDispose()
		{
		}

		/// <summary>
		/// The base close handling runs first, then the subclass disposal hook.
		/// </summary>
		protected override void OnClose()
		{
			base.OnClose();
			CaltabexViewDispose();
			
		}

		protected virtual void UpdateAllButtons()
		{
		}

		/// <summary>
		/// Returns without subscribing when the hosted child does not implement
		/// IAPICaltabexControlBase, including when there is no child.
		/// </summary>
		private void SubscribeControlEvents()
		{
			var control = Content.Child as IAPICaltabexControlBase;
			if (control == null)
				return;

			control.UpdateAllButtons += UpdateAllButtons;

		}
	}
}
