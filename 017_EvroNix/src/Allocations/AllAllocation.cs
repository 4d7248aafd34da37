/*
 * Where the program keeps its files. SettingsDirectory is the folder of the client settings
 * (ArosSettingsList's machine-wide application-data folder), ending with a backslash so that a
 * sub-path is simply appended.
 */
namespace EvroNix.Allocations
{
    public static class AllAllocation
    {
        public static string SettingsDirectory
        {
            get { return System.Windows.Forms.Application.CommonAppDataPath + @"\"; }
        }
    }
}
