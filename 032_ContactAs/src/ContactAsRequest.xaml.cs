/*
 * Window class for the contact request dialog, loading its XAML layout. It closes with a true
 * DialogResult once its view model's OK has succeeded.
 */
using CaltabexCommonWpf.BaseViewModel;
using MahApps.Metro.Controls;

namespace ContactAs
{
    public partial class ContactAsRequestWindow : MetroWindow
    {
        public ContactAsRequestWindow()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                var vm = e.NewValue as VmOkCancel;
                if (vm != null)
                    vm.PropertyChanged += (o, args) =>
                    {
                        if (args.PropertyName == nameof(VmOkCancel.DialogResult) && vm.DialogResult == true)
                            DialogResult = true;
                    };
            };
        }
    }
}
