// Stands in for the missing ArosCore library: a record of an estimate or an act, as the
// undo/redo database commands (050) see it. The record's other public properties of simple types
// are the columns of its row.
using System;
using System.Collections.Generic;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateRecord
    {
        Guid Id { get; }

        string TableName { get; }

        Guid VolumeTableId { get; }

        /// <summary>The records this one holds, in order (013's ModelInfo reads the last one's id).</summary>
        IList<IEstimateRecord> ArticleList { get; }
    }
}
