/*
 * Contract for a disposable, modal object ending dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Object
{
    public interface IEditObjectEndingDialog : System.IDisposable
    {
        DialogResult ShowDialog();
    }
}
