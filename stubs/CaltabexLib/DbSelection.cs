// Stands in for the missing CaltabexLib library: the rows of a select, read into items whose
// properties are named like the columns (any case); a property without a column keeps its default.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace CaltabexLib.Data
{
    public class DbSelection
    {
        private readonly DataTable _table;

        public DbSelection(DataTable table)
        {
            _table = table;
        }

        /// <summary>The only row; throws when there is not exactly one.</summary>
        public T GetSingeRow<T>() => GetRows<T>().Single();

        /// <summary>The first row, or default when there is none.</summary>
        public T GetFirstRow<T>() => GetRows<T>().FirstOrDefault();

        public IEnumerable<T> GetRows<T>() => _table.Rows.Cast<DataRow>().Select(Read<T>).ToList();

        private T Read<T>(DataRow row)
        {
            object item = Activator.CreateInstance(typeof(T));
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                if (!_table.Columns.Contains(property.Name) || row[property.Name] is DBNull)
                    continue;
                object value = row[property.Name];
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(item, type.IsInstanceOfType(value) ? value
                    : type == typeof(Guid) ? (object)new Guid(Convert.ToString(value)) : Convert.ChangeType(value, type));
            }
            return (T)item;
        }
    }
}
