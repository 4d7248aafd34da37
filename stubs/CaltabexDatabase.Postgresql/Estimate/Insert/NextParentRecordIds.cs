// Stands in for the missing CaltabexDatabase.Postgresql library: the ids that place a record: its own, its
// parent's (ParentId column, Guid.Empty when none) and its predecessor's (PreviousId column).
using System;
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql.Estimate.Insert
{
    public class NextParentRecordIds
    {
        public NextParentRecordIds(AddRecordCommandInfo addRecordCommandInfo)
            : this(addRecordCommandInfo.Record)
        {
        }

        public NextParentRecordIds(IEstimateRecord record)
        {
            Id = record.Id;
            ParentId = RecordColumns.Value(record, "ParentId") as Guid? ?? Guid.Empty;
            PreviousId = RecordColumns.Value(record, "PreviousId") as Guid?;
        }

        public Guid Id { get; private set; }

        public Guid ParentId { get; private set; }

        public Guid? PreviousId { get; private set; }
    }
}
