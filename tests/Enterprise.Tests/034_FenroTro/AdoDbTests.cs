// Tests for 034_FenroTro's ADO readers: fields are found by name in any case, empty or missing ones
// read as the type's default, and without the native factory no recordset opens.
using System;
using System.Linq;
using DaNetZinh.MsAdoDb;
using FenroTro.DaData;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Reads fields through AdoDb from an in-memory row shaped like an ADO recordset, so no
    /// database or native ADO is involved.
    /// </summary>
    public class AdoDbTests
    {
        /// <summary>
        /// One object serves as both the recordset and its Fields collection: ID holds 7 and DATE
        /// holds DBNull. EOF is always false, so there is always a current record.
        /// </summary>
        class Row : _Recordset, Fields
        {
            class F : Field { public string Name { get; set; } public object Value { get; set; } }
            readonly F[] fields = { new F { Name = "ID", Value = 7 }, new F { Name = "DATE", Value = DBNull.Value } };
            public Fields Fields => this;
            public bool EOF => false;
            public void Open(object s, object c, int t, int l, int o) { }
            public _Connection ActiveConnection => null;
            public void MoveNext() { }
            public int Count => fields.Length;
            /// <summary>
            /// An int picks a field by position, while a name must match exactly, so lookups
            /// written in other cases test AdoDb's own name matching.
            /// </summary>
            public Field this[object i] => i is int n ? fields[n] : fields.First(f => f.Name == (string)i);
        }

        [Fact]
        public void FieldsReadByNameAndIndex()
        {
            var r = new Row();
            // "id" is read against the field ID, and index 0 is read as a double; both give 7.
            Assert.Equal(7, AdoDb.Field.AsInteger(r, "id"));
            Assert.Equal(7.0, AdoDb.Field.AsDouble(r, 0));
            // DBNull reads as DateTime.MinValue, and a name that no field has gives null for a
            // string.
            Assert.Equal(DateTime.MinValue, AdoDb.Field.AsDateTime(r, "Date"));
            Assert.Null(AdoDb.Field.AsString(r, "missing"));
            Assert.True(AdoDb.Recordset.FirsRecordExists(r));
        }

        [Fact]
        public void NoRecordsetWithoutTheFactory()
        {
            // With a null connection no recordset is opened, and a null recordset counts as having
            // no first record.
            Assert.Null(AdoDb.Recordset.OpenReadOnly(null, "select 1"));
            Assert.False(AdoDb.Recordset.FirsRecordExists(null));
        }
    }
}
