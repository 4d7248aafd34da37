/*
 * Contract for a disposable, modal composite estimate dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Composite
{
    public interface IEditCompositeEstimateDialog : System.IDisposable
    {
        DialogResult ShowDialog ();
    }
}
