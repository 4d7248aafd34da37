// Stands in for the missing CaltabexDatabase.Postgresql library: the columns of a record's row: its public
// readable properties of simple types, named as the properties are, except TableName (a row read as a
// TableRecord has the columns of its row). A kind (an enum) is kept as its number.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CaltabexDatabase.Postgresql
{
    internal static class RecordColumns
    {
        public static List<PropertyInfo> Of(object record)
        {
            var tableRecord = record as Estimate.Select.TableRecord;
            if (tableRecord != null)
                return tableRecord.Columns;
            return record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.Name != "TableName" && IsColumnType(p.PropertyType))
                .ToList();
        }

        public static object Value(object record, string column)
        {
            var property = Of(record).FirstOrDefault(p => p.Name == column);
            return property == null ? null : property.GetValue(record);
        }

        /// <summary>
        /// Sets a column's value read from a row (DBNull as null, a number into a kind).
        /// </summary>
        public static void Set(PropertyInfo column, object record, object value)
        {
            var type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
            column.SetValue(record, value is DBNull || value == null ? null : type.IsEnum ? Enum.ToObject(type, value) : value);
        }

        /// <summary>
        /// The rows of the record's kind keep their place in their volume: it has PreviousId and
        /// VolumeTableId columns.
        /// </summary>
        public static bool IsLinked(object record)
        {
            return Of(record).Count(p => p.Name == "PreviousId" || p.Name == "VolumeTableId") == 2;
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static bool IsColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(string) || type == typeof(Guid)
                   || type == typeof(decimal) || type == typeof(DateTime) || type.IsEnum;
        }
    }
}
