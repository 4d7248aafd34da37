// Stands in for the missing CaltabexDatabase library: the text helpers the reference loaders use on record values.
using System.Linq;
using iA_Data.Common;

namespace CaltabexDatabase
{
    public static class StringExtensions
    {
        /// <summary>The text, or the default when it is blank.</summary>
        public static string EmptyDef(this string value, string defaultValue) => string.IsNullOrWhiteSpace(value) ? defaultValue : value;

        /// <summary>The text trimmed, or the default when it is blank.</summary>
        public static string ToShortString(this string value, string defaultValue) => string.IsNullOrWhiteSpace(value) ? defaultValue : value.Trim();

        /// <summary>The text trimmed; with NotNull a blank text stays an empty one.</summary>
        public static string Normalize(this string value, EmptyString mode) => value.Trim();

        public static bool In<T>(this T value, params T[] set) => set.Contains(value);
    }
}
