/*
 * ZalviRix's own settings (user scope): the address of the vendor's error-report service, to which
 * EnvironmentInfo posts error reports and the zipped logs. While it is empty nothing is sent.
 */
using System.Configuration;

namespace ZalviRix.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")]
        public string ErrorReportUrl
        {
            get { return (string)this["ErrorReportUrl"]; }
            set { this["ErrorReportUrl"] = value; }
        }
    }
}
