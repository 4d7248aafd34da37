// Stands in for the missing DaNet25f library: literals of the 1C infobase's stored values.
using System;

namespace DaNet25f.Data
{
    public static class IBPersistentValue
    {
        /// <summary>The binary(1) flag values (_Marked) as SQL Server literals.</summary>
        public const string FalseValue = "0x00";

        public const string TrueValue = "0x01";

        /// <summary>
        /// A numeric code as the code column stores it: left-padded with zeros to the column's
        /// width when it is a character column of fixed width.
        /// </summary>
        public static string CreateIntValue(int value, string table, string column)
        {
            int width = YearDbHelper.GetColumnLength(table, column);
            string text = value.ToString();
            return width > text.Length ? text.PadLeft(width, '0') : text;
        }
    }
}
