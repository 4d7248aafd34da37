/*
 * The developers' debug window that the object estimate opens; it takes the size it is given.
 */
using System.Windows;

namespace ArosLeader.Dialogs
{
    public partial class DebugPanel : Window
    {
        public DebugPanel()
        {
            InitializeComponent();
        }

        public void SetWindowSize(Size size)
        {
            Width = size.Width;
            Height = size.Height;
        }
    }
}
