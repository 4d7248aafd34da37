/*
 * Describes one dialog button for binding: its text, role, visibility and default/cancel flags,
 * each raising change notification through SetProperty. A new button is visible. Pressing it
 * (PressCommand, with the window as parameter) marks it pressed, sets the window's DialogResult to
 * true and closes the window, so after the dialog returns the caller can find the chosen button by
 * IsPresed.
 */
namespace TalbeTro
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;

    using ArosCommon;
    using CaltabexCommonWpf.BaseViewModel;

    public class VmParrotButtonInfo : SimpleVM
    {
        private bool _visible;
        private string _description;
        private bool _isDefault;
        private bool _isPresed;
        private bool _isCancel;
        private string _text;
        #region Ctors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VmParrotButtonInfo()
        {
            // The window passes itself as the command parameter.
            PressCommand = new CaltabexCommonWpf.Commands.RelayCommand(
                window => ExecutePressCommand((Window)window), window => CanExecutePressCommand(window as Window));
            Visible = true;
        }


        #endregion

        #region Метды

        /// <summary>
        /// Always true, so the button is enabled whatever window is passed, even null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanExecutePressCommand(Window window)
        {
            return true;
        }

        /// <summary>
        /// Sets IsPresed before closing so the flag already holds when ShowDialog returns; a null
        /// window throws after the flag is set, and setting DialogResult throws
        /// InvalidOperationException unless the window was opened with ShowDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecutePressCommand(Window window)
        {
            IsPresed = true;
            window.DialogResult = true;
            window.Close();
        }

        #endregion

        #region Свойства

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _visible;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetProperty(ref _visible, value, "Visible");
            }
        }

        /// <summary>
        /// The caption the window shows on the button.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                base.SetProperty(ref _text, value, "Text");
            }
        }

        /// <summary>
        /// The button's role (Ok, No, Cancel); the answer itself is read from IsPresed.
        /// </summary>
        public ButtonType ButtonType { get; set; }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetProperty(ref _description, value, "Description");
            }
        }

        /// <summary>
        /// IsDefault and IsCancel are only stored and announced here; nothing in this class acts on
        /// them.
        /// </summary>
        public bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isDefault;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetProperty(ref _isDefault, value, "IsDefault");
            }
        }

        public bool IsCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isCancel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetProperty(ref _isCancel, value, "IsCancel");
            }
        }

        /// <summary>
        /// Set to true by ExecutePressCommand and never reset here, so a reused instance keeps
        /// reporting a press.
        /// </summary>
        public bool IsPresed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isPresed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SetProperty(ref _isPresed, value, "IsPresed");
            }
        }
        
        public ICommand PressCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        #endregion
    }
}
