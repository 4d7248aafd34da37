/*
 * The news part's own settings (user scope): whether the news window stays away at start-up, how
 * many news the slideshow cycles through, and the address of the news feed. The feed is the
 * product's web service; where it can't be had the address names a stand-in.
 */
using System.Configuration;

namespace RenvoNor.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DoNotShowRenvoNor
        {
            get { return (bool)this["DoNotShowRenvoNor"]; }
            set { this["DoNotShowRenvoNor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("5")]
        public int MaxItemsInSlideShow
        {
            get { return (int)this["MaxItemsInSlideShow"]; }
            set { this["MaxItemsInSlideShow"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string NewsUrl
        {
            get { return (string)this["NewsUrl"]; }
            set { this["NewsUrl"] = value; }
        }
    }
}
