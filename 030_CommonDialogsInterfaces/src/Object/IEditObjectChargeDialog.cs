/*
 * Contract for a disposable, modal object charge dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Object
{
    public interface IEditObjectChargeDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
