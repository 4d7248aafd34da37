/*
 * Contract for a disposable, modal object local-estimate dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Object
{
    public interface IEditObjectEstimateLocalDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
