/*
 * Contract for a disposable, modal composite section dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Composite
{
    public interface IEditCompositeSectionDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
