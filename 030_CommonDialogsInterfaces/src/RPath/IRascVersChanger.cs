/*
 * Modal dialog exposing one settable string property named textBox1.
 */
using System;
using System.Windows.Forms;
namespace CommonDialogsInterfaces.RPath
{
    public interface IRascVersChanger : System.IDisposable
    {
        DialogResult ShowDialog();

        string textBox1 { get; set; }
    }
}
