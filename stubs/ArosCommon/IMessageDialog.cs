// Stands in for the missing ArosCommon library: the message boxes the program shows (implemented
// by TalbeTro.MessageDialog; Logger shows error reports through it).
namespace ArosCommon
{
    public interface IMessageDialog
    {
        void InformationDialog(string message, IWaitDialog waitDialog);

        void InformationDialog(string message, string okText, IWaitDialog waitDialog);

        bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, IWaitDialog waitDialog);

        bool ShowYesNoQuestion(string message, bool isNoDefault);

        void ShowError(string message);
    }
}
