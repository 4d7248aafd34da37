/*
 * Contract for a disposable, modal object estimate dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Object
{
    public interface IEditObjectEstimateDialog : System.IDisposable
    {
        DialogResult ShowDialog();
    }
}
