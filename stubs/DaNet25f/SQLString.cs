// Stands in for the missing DaNet25f library: string.Format for SQL. {$schema} becomes the reference
// database's schema; strings and Guids go in as quoted literals, null as NULL, other values as text.
using System;
using System.Globalization;
using System.Linq;

namespace DaNet25f.Data
{
    public static class SQLString
    {
        public static string Format(string format, params object[] args) =>
            string.Format(CultureInfo.InvariantCulture, format.Replace("{$schema}", SQLTools.Schema),
                (args ?? new object[] { null }).Select(Literal).ToArray());

        private static object Literal(object value)
        {
            switch (value)
            {
                case null: return "NULL";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case Guid g: return "'" + g + "'";
                default: return value;
            }
        }
    }
}
