/*
 * Adds a typed Value and DefaultValue that hide the object ones, so implementers supply both. Also
 * adds change notification.
 */
using System.ComponentModel;

namespace SettingsInterfaces
{
    public interface IOption<T> : IOption, INotifyPropertyChanged
    {
        new T Value { set; get; }

        new T DefaultValue { set; get; }
    }
}
