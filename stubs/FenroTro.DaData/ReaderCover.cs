// Stands in for the missing FenroTro.DaData library: a reader over a query's rows, read whole into a
// table when it opens, so RecordCount is known. Missing values read as null, NaN, MinValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace FenroTro.DaData
{
    public class ReaderCover : IReaderCover
    {
        private readonly DataTable _table;
        private int _position = -1;

        public ReaderCover(DataTable table)
        {
            _table = table;
        }

        public bool Next() => ++_position < _table.Rows.Count;

        public int RecordCount => _table.Rows.Count;

        public bool Eof => Math.Max(_position, 0) >= _table.Rows.Count;

        /// <summary>The row Next moved to (the first before any Next).</summary>
        public DataRow Current => _table.Rows[Math.Max(_position, 0)];

        public object TryReadValue(string field) => _table.Columns.Contains(field) ? Current[field] : DBNull.Value;

        public object TryReadValue(int field) => field < _table.Columns.Count ? Current[field] : DBNull.Value;

        public bool TryReadValue<T>(string field, out T value) => Convert(TryReadValue(field), out value);

        public bool TryReadValue<T>(int field, out T value) => Convert(TryReadValue(field), out value);

        public T GetValue<T>(string field) => TryReadValue(field, out T value) ? value : default(T);

        public string AsString(string field) => TryReadValue(field, out string value) ? value : null;
        public string AsString(int field) => TryReadValue(field, out string value) ? value : null;
        public short AsShort(string field) => TryReadValue(field, out short value) ? value : short.MinValue;
        public float AsFloat(string field) => TryReadValue(field, out float value) ? value : float.NaN;
        public float AsFloat(int field) => TryReadValue(field, out float value) ? value : float.NaN;
        public double AsDouble(string field) => TryReadValue(field, out double value) ? value : double.NaN;
        public double AsDouble(int field) => TryReadValue(field, out double value) ? value : double.NaN;
        public int AsInteger(string field) => TryReadValue(field, out int value) ? value : int.MinValue;
        public int AsInteger(int field) => TryReadValue(field, out int value) ? value : int.MinValue;
        public DateTime AsDateTime(string field) => TryReadValue(field, out DateTime value) ? value : DateTime.MinValue;
        public DateTime AsDateTime(int field) => TryReadValue(field, out DateTime value) ? value : DateTime.MinValue;

        public IEnumerator<IRecordCover> GetEnumerator()
        {
            while (Next())
                yield return this;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose() => _table.Dispose();

        private static bool Convert<T>(object raw, out T value)
        {
            value = default(T);
            if (raw is DBNull) return false;
            if (raw is T same) { value = same; return true; }
            try
            {
                value = (T)System.Convert.ChangeType(raw, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                return false;
            }
        }
    }
}
