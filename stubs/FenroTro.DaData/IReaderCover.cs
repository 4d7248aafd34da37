// Stands in for the missing FenroTro.DaData library: a forward reader over a query's rows.
using System;

namespace FenroTro.DaData
{
    public interface IReaderCover : IDisposable
    {
        /// <summary>Moves to the next row; false past the last.</summary>
        bool Next();

        int RecordCount { get; }
    }
}
