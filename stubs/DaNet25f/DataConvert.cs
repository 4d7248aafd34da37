// Stands in for the missing DaNet25f library: conversions of the values the year database returns.
// A 1C reference (_IDRRef, binary(16)) reads as byte[]; UuidAsString gives the same bytes as hex.
using System;

namespace DaNet25f.Data
{
    public static class DataConvert
    {
        /// <summary>Guid, byte[16], or a Guid's text (also 32 hex digits of its bytes); anything else Guid.Empty.</summary>
        public static Guid ParseGuid(object value)
        {
            switch (value)
            {
                case Guid g: return g;
                case byte[] b when b.Length == 16: return new Guid(b);
                case string s: return SQL.Db.StringToUuid(s);
                default: return Guid.Empty;
            }
        }

        /// <summary>bool, a number (non-zero is true), byte[] (1C's binary(1) flags: first byte non-zero), or "true"/"1".</summary>
        public static bool ParseBool(object value)
        {
            switch (value)
            {
                case bool b: return b;
                case byte[] bytes: return bytes.Length > 0 && bytes[0] != 0;
                case null: return false;
                case DBNull _: return false;
                case string s: return s.Trim() == "1" || string.Equals(s.Trim(), "true", StringComparison.OrdinalIgnoreCase);
                default: return Convert.ToDecimal(value) != 0;
            }
        }

        /// <summary>The Guid's 16 bytes as 32 hex digits, for X'..' literals.</summary>
        public static string UuidAsString(Guid id) => BitConverter.ToString(id.ToByteArray()).Replace("-", "");
    }
}
