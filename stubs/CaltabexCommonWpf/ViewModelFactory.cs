// Stands in for the missing CaltabexCommonWpf library: the infos of setting values, looked up by
// name. Only the two lists ElneBex asks for are known here: the modifier keys and the keys, named
// as WPF shows them in shortcut texts ("Ctrl+Shift+N", "Del").
using System.Collections.Generic;
using System.Windows.Input;
using CaltabexCommonWpf.Converters;

namespace CaltabexCommonWpf.BaseViewModel
{
    public static class ViewModelFactory
    {
        static readonly Dictionary<string, ViewModelInfo> Infos = new Dictionary<string, ViewModelInfo>
        {
            {
                "ModifierKey", new ViewModelInfo(new ComboConvertor(new[]
                {
                    new KeyValuePair<object, string>(ModifierKeys.Control, "Ctrl"),
                    new KeyValuePair<object, string>(ModifierKeys.Shift, "Shift"),
                    new KeyValuePair<object, string>(ModifierKeys.Alt, "Alt"),
                    new KeyValuePair<object, string>(ModifierKeys.Windows, "Win"),
                }))
            },
            {
                "System.Windows.Input.Key", new ViewModelInfo(new ComboConvertor(new[]
                {
                    new KeyValuePair<object, string>(Key.Return, "Enter"),
                    new KeyValuePair<object, string>(Key.Delete, "Del"),
                    new KeyValuePair<object, string>(Key.Insert, "Ins"),
                }))
            },
        };

        /// <summary>The info of that name, or null.</summary>
        public static ViewModelInfo GetInfoByName(string name)
        {
            ViewModelInfo info;
            return Infos.TryGetValue(name, out info) ? info : null;
        }
    }
}
