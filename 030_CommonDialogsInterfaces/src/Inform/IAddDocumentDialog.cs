/*
 * Contract for a disposable, modal information-base document dialog.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Inform
{
    public interface IAddDocumentDialog : System.IDisposable
    {
        DialogResult ShowDialog();
    }
}
