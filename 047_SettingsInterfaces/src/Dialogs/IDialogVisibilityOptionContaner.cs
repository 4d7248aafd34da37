/*
 * Describes one dialog's entry: a visibility flag, a nullable user value that can hold no value at
 * all, a description, and its own Save.
 */
namespace SettingsInterfaces.Dialogs
{
    public interface IDialogVisibilityOptionContaner : IOptionContainer
    {
        IOption<bool> Visibility { set; get; }

        IOption<bool?> UserValue { set; get; }

        IOption<string> Description { set; get; }

        void Save();
    }
}
