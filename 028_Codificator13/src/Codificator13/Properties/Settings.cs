// The part's user settings: the widths of the view's columns, as numbers separated by blanks.
using System.Configuration;

namespace Codificator13.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ViewElementWidths
        {
            get { return (string)this[nameof(ViewElementWidths)]; }
            set { this[nameof(ViewElementWidths)] = value; }
        }
    }
}
