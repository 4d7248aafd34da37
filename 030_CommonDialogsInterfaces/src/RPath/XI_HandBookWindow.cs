/*
 * IHandBookRootDialog extends IHandBookWindow with settable Name and Code strings. Any root dialog
 * can therefore stand where a plain modal handbook window is expected.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.RPath
{
    public interface IHandBookRootDialog : IHandBookWindow, System.IDisposable
    {
        string Name { get; set; }

        string Code { get; set; }
    }

    public interface IHandBookWindow : System.IDisposable
    {
        DialogResult ShowDialog();
    }
}
