/*
 * Texts the reference-book dialog writes: the encoding of its XML files and values as MS SQL Server
 * literals.
 */
using System.Text;

namespace xArosSprComWriteRead
{
    public static class ArosMsg
    {
        public static readonly Encoding DefultUTF = Encoding.UTF8;

        /// <summary>The text as a quoted literal ('it''s'); an empty text is NULL.</summary>
        public static string DBF(string value) => string.IsNullOrEmpty(value) ? "NULL" : "'" + value.Replace("'", "''") + "'";
    }
}
