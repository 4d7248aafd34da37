/*
 * WPF dialog and view model for adding or renaming a group. The window moves focus to the name box
 * on its first Loaded event only, tracked by the loaded field. VmEditGroupDialog holds the Guid
 * and the name. IsEdit is fixed at construction and picks the captions. The Name setter raises a
 * notification only when the value actually changes.
 */
using System;
using System.Windows;
using CaltabexCommonWpf.BaseViewModel;

namespace ArosLeader.SprTreeView.Dialogs.Group
{
    public partial class EditGroupDialog
    {
        /// <summary>
        /// Guards against Loaded being raised more than once, so only the first Loaded moves focus.
        /// </summary>
        private bool loaded;
        public EditGroupDialog()
        {
            InitializeComponent();
            Loaded += EditTextDialog_OnLoaded;
        }

        private void EditTextDialog_OnLoaded( object sender, RoutedEventArgs e )
        {
            if ( loaded ) return;
            loaded = true;
            NameTextBox.Focus();
        }
    }
    class VmEditGroupDialog : VmOkCancel
    {
        public VmEditGroupDialog( bool isEdit )
        {
            IsEdit = isEdit;
        }
        public bool IsEdit { get; private set; }
        public string Title
        {
            get
            {
                return ( IsEdit ) ? @"Изменение наименования..." : @"Добавление нового наименования...";
            }
        }
        public string OkTitle
        {
            get
            {
                return ( IsEdit ) ? "Сохранить изменения" : "Добавить";
            }
        }

        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                if ( _name == value ) return;
                _name = value;
                RaiseOn( @"Name" );
            }
        }

        protected override bool CanExecuteOkCommand() { return true; }
    }
}
