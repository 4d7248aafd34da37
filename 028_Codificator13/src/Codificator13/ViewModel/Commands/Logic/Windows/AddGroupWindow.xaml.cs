/*
 * MahApps Metro dialog for adding a group: the constructor loads the XAML and sets the accented
 * dialog color scheme. OK and Cancel set DialogResult to true or false, which closes a window
 * shown with ShowDialog. The closing handler is empty, so closing is never cancelled.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using MahApps.Metro.Controls;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public partial class AddGroupWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddGroupWindow(CVM_Group _vm)
        {
            InitializeComponent();
            MetroDialogOptions.ColorScheme = MetroDialogColorScheme.Accented;
        }

        private void _btnCancel_Click(object sender, RoutedEventArgs e) { DialogResult = false; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _btnOK_OnClick(object _sender, RoutedEventArgs _e) { DialogResult = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGroupWindow_OnClosing(object _sender, System.ComponentModel.CancelEventArgs _e) {  }

    }
}
