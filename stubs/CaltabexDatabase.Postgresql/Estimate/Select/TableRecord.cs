// Stands in for the missing CaltabexDatabase.Postgresql library: a record read as a row of a table,
// whatever its columns (the rows of an act that are removed with it, to be added back on undo). Its
// columns are the row's: RecordColumns hands them out like the properties of a typed record.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Mapping;

namespace CaltabexDatabase.Postgresql.Estimate.Select
{
    public class TableRecord : IEstimateRecord
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        private TableRecord(string tableName)
        {
            TableName = tableName;
        }

        public Guid Id
        {
            get { return (Guid)_values["Id"]; }
        }

        public string TableName { get; private set; }

        public Guid VolumeTableId
        {
            get { return RecordColumns.Value(this, "VolumeTableId") as Guid? ?? Guid.Empty; }
        }

        public IList<IEstimateRecord> ArticleList
        {
            get { return null; }
        }

        internal List<PropertyInfo> Columns { get; private set; }

        /// <summary>
        /// The rows of the table whose column holds one of the values, read in the current session.
        /// </summary>
        public static List<IEstimateRecord> Select(string tableName, string column, ICollection<Guid> values)
        {
            var records = new List<IEstimateRecord>();
            CnpDatabaseSession.Run(session =>
            {
                var names = new List<string>();
                var rows = session.Select("SELECT * FROM " + RecordColumns.Quote(tableName) + " WHERE " + RecordColumns.Quote(column) + " = ANY(@p0)",
                    new object[] { values.ToArray() }, names);
                var columns = names.Select(name => (PropertyInfo)new RowColumn(name)).ToList();
                foreach (var row in rows)
                {
                    var record = new TableRecord(tableName) { Columns = columns };
                    for (var i = 0; i < row.Length; i++)
                        record._values[names[i]] = row[i] is DBNull ? null : row[i];
                    records.Add(record);
                }
            });
            return records;
        }

        /// <summary>
        /// A column of the row, read and written through the record's values.
        /// </summary>
        private sealed class RowColumn : PropertyInfo
        {
            private readonly string _name;

            public RowColumn(string name)
            {
                _name = name;
            }

            public override string Name { get { return _name; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override PropertyAttributes Attributes { get { return PropertyAttributes.None; } }
            public override bool CanRead { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override Type DeclaringType { get { return typeof(TableRecord); } }
            public override Type ReflectedType { get { return typeof(TableRecord); } }
            public override MethodInfo[] GetAccessors(bool nonPublic) { return new MethodInfo[0]; }
            public override MethodInfo GetGetMethod(bool nonPublic) { return null; }
            public override MethodInfo GetSetMethod(bool nonPublic) { return null; }
            public override ParameterInfo[] GetIndexParameters() { return new ParameterInfo[0]; }
            public override object[] GetCustomAttributes(bool inherit) { return new object[0]; }
            public override object[] GetCustomAttributes(Type attributeType, bool inherit) { return new object[0]; }
            public override bool IsDefined(Type attributeType, bool inherit) { return false; }

            public override object GetValue(object obj, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
            {
                object value;
                return ((TableRecord)obj)._values.TryGetValue(_name, out value) ? value : null;
            }

            public override void SetValue(object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, CultureInfo culture)
            {
                ((TableRecord)obj)._values[_name] = value;
            }
        }
    }
}
