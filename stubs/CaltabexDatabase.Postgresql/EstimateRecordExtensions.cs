// Stands in for the missing CaltabexDatabase.Postgresql library: what the database knows of a record.
using System;
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql
{
    public static class EstimateRecordExtensions
    {
        /// <summary>
        /// The act the record belongs to: its ActId column, or Guid.Empty when it has none.
        /// </summary>
        public static Guid GetActId(this IEstimateRecord record)
        {
            return RecordColumns.Value(record, "ActId") as Guid? ?? Guid.Empty;
        }
    }
}
