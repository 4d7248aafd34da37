/*
 * Base of the program's docked screens (the Aros twin of BelsaTia's VmCaltabexViewConnector): a
 * dock window of the main root whose subclasses select the current cell, release their view when
 * the tab closes, and refresh their buttons. It keeps the state of the screen's view (the hosted
 * grid control, the tab control its tabs open in, the view's data context), the screen's own state
 * and its caption.
 */
using ElneRa;

namespace ArosLeader.ViewModel
{
    public abstract class VmArosViewConnector : DockWindowViewModel
    {
        protected VmArosViewConnector(IVmDockRootWindow root)
            : base(root)
        {
        }

        public ViewState ViewState { get; } = new ViewState();

        public ViewModelState ViewModelState { get; } = new ViewModelState();

        public string ViewModelCaption { get; set; }

        protected virtual void ArosViewSelectCurrentCell()
        {
        }

        protected virtual void ArosViewDispose()
        {
        }

        /// <summary>
        /// The base close handling runs first, then the subclass disposal hook.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            ArosViewDispose();
        }

        protected virtual void UpdateAllButtons()
        {
        }
    }
}
