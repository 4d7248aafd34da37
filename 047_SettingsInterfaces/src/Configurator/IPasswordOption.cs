/*
 * Has the same string-valued shape as IFolderPathOption and is the type of every password
 * property.
 */
using System.ComponentModel;

namespace SettingsInterfaces.Configurator
{
    public interface IPasswordOption : IOption
    {
        string Value { set; get; }

        string DefaultValue { set; get; }
    }
}
