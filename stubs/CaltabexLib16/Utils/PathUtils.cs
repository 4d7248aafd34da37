// Stands in for the missing CaltabexLib16 library: names as the reference books keep them, trimmed
// and with each run of blanks made one space.
using System.Text.RegularExpressions;

namespace CaltabexLib16.Utils
{
    public static class PathUtils
    {
        public static string NormalizeName(string name) => name == null ? null : Regex.Replace(name.Trim(), @"\s+", " ");
    }
}
