// Stands in for the missing DaNet25f library: parsing of the text values DaNet25fTextQuery returns.
using System;
using System.Globalization;

namespace DaNet25f.Data.SQL
{
    public static class Db
    {
        /// <summary>32 hex digits of a reference's bytes, or a Guid's text; Guid.Empty otherwise.</summary>
        public static Guid StringToUuid(string text)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text))
                return Guid.Empty;
            if (text.Length == 32 && !text.Contains("-"))
            {
                var bytes = new byte[16];
                for (int i = 0; i < 16; i++)
                    if (!byte.TryParse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                        return Guid.Empty;
                return new Guid(bytes);
            }
            return Guid.TryParse(text, out Guid id) ? id : Guid.Empty;
        }

        /// <summary>The integer the text holds (blanks around allowed); 0 otherwise.</summary>
        public static int StringToInteger(string text) =>
            int.TryParse(text?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value
            : decimal.TryParse(text?.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? (int)d : 0;
    }
}
