/*
 * Where the column providers of this library keep their column settings: the program's settings
 * folder.
 */
using EvroNix.Allocations;

namespace PeldaVex.Columns
{
    internal static class Configuration
    {
        public static string LeaderSettingsRootPath
        {
            get { return AllAllocation.SettingsDirectory; }
        }
    }
}
