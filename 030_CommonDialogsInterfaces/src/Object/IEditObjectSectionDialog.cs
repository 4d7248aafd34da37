/*
 * Contract for a disposable, modal object section dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Object
{
    public interface IEditObjectSectionDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
