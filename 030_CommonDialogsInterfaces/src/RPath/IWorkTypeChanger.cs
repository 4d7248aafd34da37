/*
 * Modal dialog whose SelectedItem, typed object, is read-only.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.RPath
{
    public interface IWorkTypeChanger : System.IDisposable
    {
        DialogResult ShowDialog();

        object SelectedItem { get; }
    }
}
