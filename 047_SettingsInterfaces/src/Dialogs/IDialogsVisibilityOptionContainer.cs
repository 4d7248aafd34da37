/*
 * Holds one settable entry for each dialog. Each entry is a whole container with its own Save, and
 * this list adds another Save.
 */
namespace SettingsInterfaces.Dialogs
{
    public interface IDialogsVisibilityOptionContainer : SettingsInterfaces.IOptionContainer
    {
        IDialogVisibilityOptionContaner ShowEstimateNeedConvertedToNewQuestion { set; get; }

        IDialogVisibilityOptionContaner ShowProgramNeedAdminRightInformation { set; get; }

        void Save();
    }
}
