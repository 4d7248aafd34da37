// Stands in for the missing FenroTro.DaData library: a forward reader over a query's rows. Before the first Next it shows the
// first row (Eof when there is none), as an ADO recordset does; enumerating it moves it row by row. The TryReadValue forms read a
// value, DBNull when missing, or say whether it converts.
using System;
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public interface IReaderCover : IRecordCover, IEnumerable<IRecordCover>, IDisposable
    {
        /// <summary>Moves to the next row; false past the last.</summary>
        bool Next();

        int RecordCount { get; }

        bool Eof { get; }

        short AsShort(string field);

        object TryReadValue(string field);

        object TryReadValue(int field);

        bool TryReadValue<T>(string field, out T value);

        bool TryReadValue<T>(int field, out T value);
    }
}
