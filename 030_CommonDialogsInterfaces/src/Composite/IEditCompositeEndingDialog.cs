/*
 * Contract for a disposable, modal composite ending dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Composite
{
    public interface IEditCompositeEndingDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
