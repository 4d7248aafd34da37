/*
 * Settings window based on MetroWindow; the constructor loads its markup, and the window closes
 * with the result its view model's OK command sets.
 */
using System.ComponentModel;
using CaltabexCommonWpf.BaseViewModel;
using MahApps.Metro.Controls;

namespace ArosLeader.Settings
{
    public partial class SettingsDialog : MetroWindow
    {
        public SettingsDialog()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                var vm = e.NewValue as VmOkCancel;
                if (vm != null)
                    vm.PropertyChanged += OnViewModelPropertyChanged;
            };
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DialogResult")
                DialogResult = ((VmOkCancel)sender).DialogResult;
        }
    }
}
