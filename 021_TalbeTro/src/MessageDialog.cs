/*
 * Builds a VmParrotMessage for each kind of notice or question, hands it to CreateDialog, and then
 * reads the answer back from the button slots of that same view model (which one was pressed).
 * SetDefault always fills FirstButton. SetCancel fills SecondButton, or ThirdButton when
 * SecondButton is already set, so the order of these calls decides where each button ends up. The
 * static methods carry the logic, and the IMessageDialog members forward to them.
 */
using System.Windows;
using ArosCommon;
using CaltabexCommonWpf;
using SettingsInterfaces.Dialogs;

namespace TalbeTro
{
    public partial class MessageDialog : IMessageDialog
    {
        /// <summary>
        /// One default OK button that closes the window, with the text and the optional
        /// don't-show-again setting.
        /// </summary>
        public static void ShowInformation(string message, IWaitDialog waitDialog = null,
            IDialogVisibilityOptionContaner visibilityOption = null)
        {
            // A notice the user chose not to see again is not shown.
            if (IsHidden(visibilityOption))
                return;
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxText = "Больше не показывать",
                CheckBoxValue = false,
                VisibilityOption = visibilityOption
            };
            vm.SetDefault(new VmParrotButtonInfo {ButtonType = ButtonType.Ok, Text = "OK"});
            CreateDialog(vm);
            vm.KeepCheckBoxValue(true);
        }

        /// <summary>
        /// The user ticked "don't show again" for this dialog (in this session or one before).
        /// </summary>
        private static bool IsHidden(IDialogVisibilityOptionContaner visibilityOption) =>
            visibilityOption?.UserValue?.Value == false;

        /// <summary>
        /// Adds a single Ok button with the caller's caption, not marked as default or cancel.
        /// </summary>
        public static void ShowInformation(string message, string okText, IWaitDialog waitDialog = null)
        {
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxValue = false,
                FirstButton = new VmParrotButtonInfo {ButtonType = ButtonType.Ok, Text = okText}
            };
            CreateDialog(vm);
        }




        /// <summary>
        /// Passes isNoDefault as false, so Yes stays the default.
        /// </summary>
        public static bool ShowYesNoQuestion(string message, IWaitDialog waitDialog = null) =>
            ShowYesNoQuestion(message, null, null, false, waitDialog);

        /// <summary>
        /// Forwards the flag: true makes No the default; false leaves Yes as the default.
        /// </summary>
        public static bool ShowYesNoQuestion(string message, bool isNoDefault) =>
            ShowYesNoQuestion(message, null, null, isNoDefault, null);

        public static bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, IWaitDialog waitDialog = null)
        {
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxValue = false
            };

            // The Да/Нет captions apply only when both captions are null or empty. If just one is
            // given, the other button keeps the empty or null caption that was passed in.
            if (!string.IsNullOrEmpty(yesText) || !string.IsNullOrEmpty(noText))
            {
                vm.SetDefault(new VmParrotButtonInfo {ButtonType = ButtonType.Ok, Text = yesText});
                vm.SetCancel(new VmParrotButtonInfo {ButtonType = ButtonType.Cancel, Text = noText});
            }
            else
            {
                vm.SetDefault(new VmParrotButtonInfo {ButtonType = ButtonType.Ok, Text = "Да"});
                vm.SetCancel(new VmParrotButtonInfo {ButtonType = ButtonType.Cancel, Text = "Нет"});
            }

            // A true flag moves the Enter-key default from the Yes button to the No button.
            if (isNoDefault)
            {
                vm.FirstButton.IsDefault = false;
                vm.SecondButton.IsDefault = true;
            }

            CreateDialog(vm);

            // The answer is read after CreateDialog returns: true when the Yes button was pressed.
            return vm.FirstButton.IsPresed;
        }

        public static bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, 
            IDialogVisibilityOptionContaner visibilityOption, string checkBoxText, bool saveOnTrue = true, bool saveOnFalse = false, IWaitDialog waitDialog = null)
        {
            // Works like the overload above, plus a check box whose caption and visibility come
            // from checkBoxText and visibilityOption. Ticking it is written to the option through
            // VmParrotMessage.CheckBoxValue and saved when the answer is one saveOnTrue/saveOnFalse
            // name; a question hidden so is not asked again and gives the answer that was saved.
            if (IsHidden(visibilityOption))
                return saveOnTrue;
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxText = checkBoxText,
                VisibilityOption = visibilityOption,
                CheckBoxValue = false
            };

            if (!string.IsNullOrEmpty(yesText) || !string.IsNullOrEmpty(noText))
            {
                vm.SetDefault(new VmParrotButtonInfo { ButtonType = ButtonType.Ok, Text = yesText });
                vm.SetCancel(new VmParrotButtonInfo { ButtonType = ButtonType.Cancel, Text = noText });
            }
            else
            {
                vm.SetDefault(new VmParrotButtonInfo { ButtonType = ButtonType.Ok, Text = "Да" });
                vm.SetCancel(new VmParrotButtonInfo { ButtonType = ButtonType.Cancel, Text = "Нет" });
            }

            if (isNoDefault)
            {
                vm.FirstButton.IsDefault = false;
                vm.SecondButton.IsDefault = true;
            }

            CreateDialog(vm);

            vm.KeepCheckBoxValue(vm.FirstButton.IsPresed ? saveOnTrue : saveOnFalse);
            return vm.FirstButton.IsPresed;
        }

        public static bool? ShowYesNoCancelQuestion(string message) =>
            ShowYesNoCancelQuestion(message, "Да", "Нет", "Отмена");

        public static bool? ShowYesNoCancelQuestion(string message, string firstText, string secondText,
            string thirdText, IWaitDialog waitDialog = null)
        {
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxValue = false
            };

            // SecondButton is assigned directly between SetDefault and SetCancel, so SetCancel
            // finds that slot taken and puts Cancel third, giving Yes, No, Cancel. Null captions
            // fall back to Да, Нет and Отмена.
            vm.SetDefault(new VmParrotButtonInfo { ButtonType = ButtonType.Ok, Text = firstText ?? "Да" });

            vm.SecondButton = new VmParrotButtonInfo { ButtonType = ButtonType.No, Text = secondText ?? "Нет" };

            vm.SetCancel(new VmParrotButtonInfo { ButtonType = ButtonType.Cancel, Text = thirdText ?? "Отмена" });

            CreateDialog(vm);

            // The answer is read back in slot order. A press of the first button gives true, of
            // the second false, and anything else (Cancel, Escape) gives null, meaning cancelled.
            if (vm.FirstButton.IsPresed)
                return true;

            if (vm.SecondButton.IsPresed)
                return false;

            return null;
        }

        public static bool? ShowYesNoCancelQuestionNoDefault(string message, string firstText, string secondText, string thirdText, IWaitDialog waitDialog = null)
        {
            var vm = new VmParrotMessage
            {
                Message = message,
                CheckBoxValue = false
            };

            // Unlike ShowYesNoCancelQuestion, the first button is assigned without SetDefault, so
            // no button is made the default. Cancel still takes the third slot.
            vm.FirstButton = new VmParrotButtonInfo { ButtonType = ButtonType.Ok, Text = firstText ?? "Да" };

            vm.SecondButton = new VmParrotButtonInfo { ButtonType = ButtonType.No, Text = secondText ?? "Нет" };

            vm.SetCancel(new VmParrotButtonInfo { ButtonType = ButtonType.Cancel, Text = thirdText ?? "Отмена" });

            CreateDialog(vm);

            if (vm.FirstButton.IsPresed)
                return true;

            if (vm.SecondButton.IsPresed)
                return false;

            return null;
        }

        #region IMessageDialog

        public void InformationDialog(string message, IWaitDialog waitDialog = null)
        {
            ShowInformation(message, waitDialog);
        }

        void IMessageDialog.InformationDialog(string message, string okText, IWaitDialog waitDialog)
        {
            ShowInformation(message, okText, waitDialog);
        }

        bool IMessageDialog.ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault,
            IWaitDialog waitDialog)
        {
            return ShowYesNoQuestion(message, yesText, noText, isNoDefault, waitDialog);
        }

        bool IMessageDialog.ShowYesNoQuestion(string message, bool isNoDefault)
        {
            return ShowYesNoQuestion(message, isNoDefault);
        }

        /// <summary>
        /// Errors use the plain information dialog, with no separate styling.
        /// </summary>
        void IMessageDialog.ShowError(string message)
        {
            ShowInformation(message);
        }
        #endregion
    }
}
