/*
 * The developers' debug window that the object estimate opens; it takes the size it is given and
 * shows the errors traced since the start.
 */
using System.Windows;

namespace ArosLeader.Dialogs
{
    public partial class DebugPanel : Window
    {
        public DebugPanel()
        {
            InitializeComponent();
            LogText.Text = App.ErrorLog.Log;
        }

        public void SetWindowSize(Size size)
        {
            Width = size.Width;
            Height = size.Height;
        }
    }
}
