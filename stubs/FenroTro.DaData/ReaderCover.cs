// Stands in for the missing FenroTro.DaData library: a reader over a query's rows, read whole into a
// table when it opens, so RecordCount is known.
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

        /// <summary>The row Next moved to.</summary>
        public DataRow Current => _table.Rows[_position];

        public void Dispose() => _table.Dispose();
    }
}
