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
            return null;
        }

        public static Guid ToGuid(this string _guid)
        {
            return Guid.Empty;
        }


        /// <summary>
        /// Internal, so only this assembly can call it.
        /// </summary>
        internal static byte[] ToByte(this object _o)
        {
            return null;
        }
    }
}
