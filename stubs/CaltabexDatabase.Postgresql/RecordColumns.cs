// Stands in for the missing CaltabexDatabase.Postgresql library: the columns of a record's row: its public
// readable properties of simple types, named as the properties are, except TableName (a row read as a
// TableRecord has the columns of its row).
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

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static bool IsColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(string) || type == typeof(Guid)
                   || type == typeof(decimal) || type == typeof(DateTime);
        }
    }
}
