/*
 * Declares a bool Value and DefaultValue that hide IOption's object members, without
 * INotifyPropertyChanged.
 */
namespace SettingsInterfaces.Dialogs
{
    public interface IDialogVisibilityOption : IOption
    {
        new bool Value { set; get; }

        new bool DefaultValue { set; get; }
    }
}
