// Stands in for the missing ArosProgram library: the program's options as they stand now. The version
// is the running program's, the user mode comes from the program's rights (055) and the database
// profile from the connection settings of the configurator list (017).
using System.Reflection;
using EvroNix.Configurator;
using ZalviRix;

namespace ArosProgram.Core
{
    public static class GlobalOptions
    {
        public static string Version
        {
            get
            {
                var program = Assembly.GetEntryAssembly() ?? typeof(GlobalOptions).Assembly;
                return program.GetName().Version.ToString();
            }
        }

        public static UserMode UserMode
        {
            get { return new UserMode(ArosProgramRight.GetArosRight()); }
        }

        public static SystemProfile SystemProfile
        {
            get { return new SystemProfile(ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings); }
        }
    }
}
