/*
 * Contract for a disposable, modal composite local-estimate dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Composite
{
    public interface IEditCompositeEstimateLocalDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
