/*
 * WPF dialog and view model for adding or editing an organisation record. The window expands its
 * Expander when it is built. When it loads, it focuses the name box only outside edit mode, so
 * DataContext must already be a VmEditItemDialog. Each view model setter ignores an equal value;
 * otherwise it stores the new value and raises RaiseOn with the property name. IsEdit is fixed at
 * construction and picks the captions. The address fields are linked: CurrentAdress copies into
 * ValidCurrentAdress, and IsCurrentAdressSame puts the registered address (on) or the user's own
 * actual address (off) into ValidCurrentAdress.
 */
using System;
using System.Windows;
using CaltabexCommonWpf.BaseViewModel;

namespace ArosLeader.SprTreeView.Dialogs.Text
{
    public partial class EditItemDialog
    {
        public EditItemDialog()
        {
            InitializeComponent();
            
            // Expanded at construction, so the details section is already open when the window
            // first shows.
            ExpandDetails();
            Loaded += EditTextDialog_OnLoaded;
        }

        private void EditTextDialog_OnLoaded( object sender, RoutedEventArgs e )
        {
            // A null DataContext fails at vm.IsEdit, and a context of another type fails the cast.
            // In edit mode focus is left where WPF puts it.
            var vm = ( VmEditItemDialog ) DataContext;
            if ( !vm.IsEdit ) NameTextBox.Focus();
        }
        private void ExpandDetails()
        {
            Expander.IsExpanded = true;
        }
    }

    /// <summary>
    /// Inherits RaiseOn and the base Comment from VmOkCancel.
    /// </summary>
    class VmEditItemDialog : VmOkCancel
    {
        public VmEditItemDialog( bool isEdit )
        {
            IsEdit = isEdit;
        }
        /// <summary>
        /// The private setter is only used in the constructor, so Title and OkTitle never change
        /// and raise no notifications.
        /// </summary>
        public bool IsEdit { get; private set; }
        public string Title
        {
            get
            {
                return ( IsEdit ) ? @"Изменение организации..." : @"Добавление новой организации...";
            }
        }
        public string OkTitle
        {
            get
            {
                return ( IsEdit ) ? "Сохранить изменения" : "Добавить";
            }
        }
        #region --- Свойства редактирования ---

        private Guid _id;
        /// <summary>
        /// Unlike the other fields, Id raises no notification, so a binding to it will not see
        /// later assignments.
        /// </summary>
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
                // The equality check returns before RaiseOn, so assigning the same string, or null
                // twice, raises no notification.
                if ( _name == value ) return;
                _name = value;
                RaiseOn( @"Name" );
            }
        }

        private string _fullName;
        public string FullName
        {
            get { return _fullName; }
            set
            {
                if ( _fullName == value ) return;
                _fullName = value;
                RaiseOn( @"FullName" );
            }
        }
        private string _inn;
        public string Inn
        {
            get { return _inn; }
            set
            {
                if ( _inn == value ) return;
                _inn = value;
                RaiseOn( @"Inn" );
            }
        }
        private string _kpp;
        public string Kpp
        {
            get { return _kpp; }
            set
            {
                if ( _kpp == value ) return;
                _kpp = value;
                RaiseOn( @"Kpp" );
            }
        }
        private string _ogrn;
        public string Ogrn
        {
            get { return _ogrn; }
            set
            {
                if ( _ogrn == value ) return;
                _ogrn = value;
                RaiseOn( @"Ogrn" );
            }
        }
        private string _okpo;
        public string Okpo
        {
            get { return _okpo; }
            set
            {
                if ( _okpo == value ) return;
                _okpo = value;
                RaiseOn( @"Okpo" );
            }
        }
        private string _bank;
        public string Bank
        {
            get { return _bank; }
            set
            {
                if ( _bank == value ) return;
                _bank = value;
                RaiseOn( @"Bank" );
            }
        }

        #region --- Юр.адрес ---

        private string _registeredAdress;
        public string RegisteredAdress
        {
            get { return _registeredAdress; }
            set
            {
                if ( _registeredAdress == value ) return;
                _registeredAdress = value;
                RaiseOn( @"RegisteredAdress" );
            }
        }

        #endregion

        #region --- Фактический адрес ---
        private string _currentAdress;
        private bool _isCurrentAdressSame;
        private string _validCurrentAdress;
        private string _phone;
        private string _face;
        private string _allDetailes;
        public string CurrentAdress
        {
            get { return _currentAdress; }
            set
            {
                if ( _currentAdress == value ) return;
                _currentAdress = value;
                // Any new CurrentAdress also becomes ValidCurrentAdress. The ValidCurrentAdress
                // notification is raised first, then the CurrentAdress one.
                ValidCurrentAdress = value;
                RaiseOn( @"CurrentAdress" );
            }
        }
        /// <summary>
        /// Written by the CurrentAdress and IsCurrentAdressSame setters, and it can also be set on
        /// its own.
        /// </summary>
        public string ValidCurrentAdress
        {
            get { return _validCurrentAdress; }
            set
            {
                if(_validCurrentAdress==value) return;
                _validCurrentAdress = value;
                RaiseOn( @"ValidCurrentAdress" );
            }
        }
        public string Phone
        {
            get { return _phone; }
            set
            {
                if(_phone==value) return;
                _phone = value;
                RaiseOn( @"Phone" );
            }
        }

        public string Face
        {
            get { return _face; }
            set
            {
                if(_face==value) return;
                _face = value;
                RaiseOn( @"Face" );
            }
        }

        public string AllDetailes
        {
            get { return _allDetailes; }
            set
            {
                if(_allDetailes==value) return;
                _allDetailes = value;
                RaiseOn( @"AllDetailes" );
            }
        }
        #endregion

        private string _additionalData;
        private string _signatureLastName;
        private string _signaturePosition;
        private string _leader;
        private string _job;
        private string _cause;

        public string AdditionalData
        {
            get { return _additionalData; }
            set
            {
                if(_additionalData==value) return;
                _additionalData = value;
                RaiseOn( @"AdditionalData" );
            }
        }
        public string SignatureLastName
        {
            get { return _signatureLastName; }
            set
            {
                if(_signatureLastName==value) return;
                _signatureLastName = value;
                RaiseOn( @"SignatureLastName" );
            }
        }

        public string SignaturePosition
        {
            get { return _signaturePosition; }
            set
            {
                if(_signaturePosition==value) return;
                _signaturePosition = value;
                RaiseOn( @"SignaturePosition" );
            }
        }
        public string Leader
        {
            get { return _leader; }
            set
            {
                if(_leader==value) return;
                _leader = value;
                RaiseOn( @"Leader" );
            }
        }
        public string Job
        {
            get { return _job; }
            set
            {
                if(_job==value) return;
                _job = value;
                RaiseOn( @"Job" );
            }
        }
        public string Cause
        {
            get { return _cause; }
            set
            {
                if(_cause==value) return;
                _cause = value;
                RaiseOn( @"Cause" );
            }
        }

        /// <summary>
        /// Forwards to the base Comment with no equality check or RaiseOn here, so any notification
        /// depends on the base property.
        /// </summary>
        public string Comment
        {
            get { return base.Comment; }
            set { base.Comment = value; }
        }

        public bool IsCurrentAdressSame
        {
            get { return _isCurrentAdressSame; }
            set
            {
                if ( _isCurrentAdressSame == value ) return;
                _isCurrentAdressSame = value;
                // Example: with RegisteredAdress "A" and CurrentAdress "B", turning the flag on
                // sets ValidCurrentAdress to "A" and leaves CurrentAdress as "B". Turning it off
                // brings back "B" as ValidCurrentAdress. The copy happens only when the flag
                // changes, so later edits to RegisteredAdress are not carried over.
                if ( _isCurrentAdressSame )
                {
                    ValidCurrentAdress = RegisteredAdress;
                }
                else
                {
                    ValidCurrentAdress = CurrentAdress;
                }
                // The flag's own notification comes after the address notifications it triggered.
                RaiseOn( @"IsCurrentAdressSame" );
            }
        }
        #endregion

        /// <summary>
        /// Returns true whatever the fields hold, so nothing in this view model blocks OK.
        /// </summary>
        protected override bool CanExecuteOkCommand() { return true; }
    }
}
