/*
 * Declares string Value and DefaultValue beside IOption's object ones, without the change
 * notification of IOption<T>.
 */
using SettingsInterfaces;
using System.ComponentModel;

namespace SettingsInterfaces.Configurator
{
    public interface IFolderPathOption : IOption
    {
        string Value { set; get; }

        string DefaultValue { set; get; }
    }
}
