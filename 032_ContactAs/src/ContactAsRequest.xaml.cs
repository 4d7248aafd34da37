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
            VmOkCancel.CloseOnOk(this);
        }
    }
}
