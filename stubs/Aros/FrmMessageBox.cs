// Stands in for the missing Aros library: the editor's message box, which shows a text with an OK
// button.
using System.Windows.Forms;

namespace Aros.ViewInterfaces
{
    public static class FrmMessageBox
    {
        public static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
