/*
 * Extension helpers, called directly on the value, that turn GUID-like values into strings or Guid
 * objects and turn any object into a byte array.
 */
using System;

namespace Codificator13.Services
{
    /// <summary>
    /// Расширение для работы с типами данных
    /// </summary>
    public static class TypeConverter
    {
        /// <summary>
        /// Конвертировать относящиеся к Guid{значения} типа "00000000-0000-0000-0000-000000000000" в формат "00000000000000000000000000000000"
        /// </summary>
        public static string ToGuidStr(this object _guid)
        {
            return _guid == null ? null : _guid.ToString().ToGuid().ToString("N");
        }

        public static Guid ToGuid(this string _guid)
        {
            return string.IsNullOrEmpty(_guid) ? Guid.Empty : new Guid(_guid);
        }


        /// <summary>
        /// Internal, so only this assembly can call it.
        /// </summary>
        internal static byte[] ToByte(this object _o)
        {
            // A Guid gives its 16 bytes, its text the same bytes, and bytes stay as they are.
            return _o is Guid ? ((Guid)_o).ToByteArray() : _o as byte[] ?? (_o as string)?.ToGuid().ToByteArray();
        }
    }
}
