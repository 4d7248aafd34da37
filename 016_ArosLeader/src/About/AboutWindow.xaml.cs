/*
 * About dialog whose only code-behind logic closes the window when the OK button, wired in markup
 * to ButtonOk_OnClick, is clicked.
 */
using System.Windows;
using MahApps.Metro.Controls;

namespace ArosLeader.About
{
    public partial class AboutWindow : MetroWindow
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        private void ButtonOk_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
