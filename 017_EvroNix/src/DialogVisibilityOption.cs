using System.Runtime.Serialization;
using SettingsInterfaces.Dialogs;

namespace EvroNix
{
    // Класс-элемент управления параметрами видимости формы
    [DataContract]
    class DialogVisibilityOption : Option<bool>, IDialogVisibilityOption
    { }
}
