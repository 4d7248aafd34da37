/*
 * Base of the program's docked screens (the Aros twin of BelsaTia's VmCaltabexViewConnector): a
 * dock window of the main root whose subclasses select the current cell, release their view when
 * the tab closes, and refresh their buttons.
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
