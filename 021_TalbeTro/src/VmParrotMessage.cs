/*
 * View model of the modal message window: the text, up to three button slots and an optional
 * don't-show-again check box. The check box exists only when VisibilityOption is set and its
 * Visibility is true (the dialog is still shown), and ticking it writes false (do not show) to that
 * option's UserValue. SetDefault and SetCancel fill the button slots in the order they are called.
 * FireCancel (Escape) asks the window to close with no button pressed; Dispose stops the parrot.
 */
using System;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using SettingsInterfaces.Dialogs;

namespace TalbeTro
{
    public class VmParrotMessage : SimpleVM, IDisposable
    {
        private string _message;

        private bool _checkBoxValue;
        
        private IDialogVisibilityOptionContaner _visibilityOption;

        private string _checkBoxText;

        public VmParrotAnimation Animation { get; set; }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                Notify("Message");
            }
        }

        public VmParrotButtonInfo FirstButton { get; set; }

        public VmParrotButtonInfo SecondButton { get; set; }

        public VmParrotButtonInfo ThirdButton { get; set; }

        public ICommand CopyTextCommand { get; private set; }

        public IDialogVisibilityOptionContaner VisibilityOption
        {
            get { return _visibilityOption; }
            // ShowCheckBox is derived from this option, so a change here must also notify it, or
            // the check box visibility would not update.
            set { _visibilityOption = value; Notify(); Notify(nameof(ShowCheckBox));}
        }

        public Visibility ShowCheckBox
        {
            get
            {
                return VisibilityOption != null && VisibilityOption.Visibility.Value
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        public bool CheckBoxValue
        {
            // Reads false whenever the check box is hidden, whatever value is stored.
            get { return VisibilityOption != null && VisibilityOption.Visibility.Value && _checkBoxValue ; }
            set
            {
                // Compares with the stored field rather than the getter, so a value set while the
                // check box is hidden is still kept.
                if (value == _checkBoxValue) return;
                _checkBoxValue = value;
                // The option is updated only while the check box is shown. With no option, the
                // choice stays local to this view model.
                if (VisibilityOption != null && VisibilityOption.Visibility.Value)
                    VisibilityOption.UserValue.Value = !value;
                Notify(nameof(CheckBoxValue));
            }
        }
        
        /// <summary>
        /// Once the window has closed: a ticked "don't show again" is saved with its option when
        /// save is true, and else taken back, so the dialog shows next time.
        /// </summary>
        public void KeepCheckBoxValue(bool save)
        {
            if (!CheckBoxValue)
                return;
            if (save)
                VisibilityOption.Save();
            else
                VisibilityOption.UserValue.Value = true;
        }

        public string CheckBoxText
        {
            get { return _checkBoxText; }
            set { _checkBoxText = value;  Notify();}
        }

        public void SetDefault(VmParrotButtonInfo button)
        {
            button.IsDefault = true;
            FirstButton = button;
        }

        public void SetCancel(VmParrotButtonInfo button)
        {
            button.IsCancel = true;
            // With SecondButton empty, Cancel becomes the second button; otherwise it goes third.
            // Callers wanting Yes, No, Cancel must therefore fill SecondButton first.
            if (SecondButton == null)
                SecondButton = button;
            else
                ThirdButton = button;
        }

        /// <summary>
        /// Raised by FireCancel; the message window closes on it.
        /// </summary>
        public event EventHandler Cancelled;

        public void FireCancel()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Animation?.Dispose();
        }
    }
}
