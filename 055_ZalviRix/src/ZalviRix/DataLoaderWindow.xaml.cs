/*
 * Code-behind of the import progress window: SetStart shows the start text of the current import
 * task and SetError an error, each showing the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZalviRix
{
    public partial class DataLoaderWindow : MahApps.Metro.Controls.MetroWindow
    {
        public DataLoaderWindow()
        {
            InitializeComponent();
        }

        public void SetStart(string text)
        {
            StartText.Text = text;
            ErrorText.Text = null;
            Show();
        }

        public void SetError(string text)
        {
            ErrorText.Text = text;
            Show();
        }
    }
}
