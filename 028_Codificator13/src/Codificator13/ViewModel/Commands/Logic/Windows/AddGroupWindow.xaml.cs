/*
 * MahApps Metro dialog for adding a group: the constructor loads the XAML, sets the accented
 * dialog color scheme and shows the group's name, full name and code. OK writes them back when the
 * name and code are filled and sets DialogResult to true; Cancel sets it to false. Either closes a
 * window shown with ShowDialog. The closing handler is empty, so closing is never cancelled.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using MahApps.Metro.Controls;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public partial class AddGroupWindow
    {
        private readonly IVM_ComplexityElement vm;

        /// <summary>
        /// Shows the group's or item's name, full name and code (the обоснование); OK writes them
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddGroupWindow(IVM_ComplexityElement _vm)
        {
            InitializeComponent();
            MetroDialogOptions.ColorScheme = MetroDialogColorScheme.Accented;
            vm = _vm;
            Наименование.Text = vm.Name;
            ПолноеНаименование.Text = vm.FullName;
            Обоснование.Text = vm.Code;
        }

        private void _btnCancel_Click(object sender, RoutedEventArgs e) { DialogResult = false; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _btnOK_OnClick(object _sender, RoutedEventArgs _e)
        {
            if (!MainFieldValidator.Validate(Наименование, Обоснование))
                return;
            vm.Name = Наименование.Text;
            vm.FullName = ПолноеНаименование.Text;
            vm.Code = Обоснование.Text;
            DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGroupWindow_OnClosing(object _sender, System.ComponentModel.CancelEventArgs _e) {  }

    }
}
