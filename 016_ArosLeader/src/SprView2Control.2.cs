/*
 * The rest of SprView2Control: what the undo/redo manager asks of the control (whether it has
 * been disposed, and whether it sits in an MDI child window).
 */
using System.Windows.Forms;

namespace ArosLeader
{
    internal partial class SprView2Control
    {
        public bool IsControlDisposed
        {
            get { return IsDisposed; }
        }

        public bool IsControlMDIChild
        {
            get { return ParentForm != null && ParentForm.IsMdiChild; }
        }
    }
}
