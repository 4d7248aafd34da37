// Stands in for the missing ArosCommon library: the program's environment settings; GetDbname names
// the year database the reference books are read from.
namespace ArosCommon
{
    public static class EnvSettings
    {
        /// <summary>Name of the year database; the program sets it when it connects.</summary>
        public static string DbName { get; set; }

        public static string GetDbname() => DbName;
    }
}
