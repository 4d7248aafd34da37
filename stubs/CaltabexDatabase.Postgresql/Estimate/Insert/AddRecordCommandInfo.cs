// Stands in for the missing CaltabexDatabase.Postgresql library: a record to insert into a table.
using System;
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql.Estimate.Insert
{
    public class AddRecordCommandInfo
    {
        public AddRecordCommandInfo(IEstimateRecord record, string tableName)
        {
            Record = record;
            TableName = tableName;
        }

        public IEstimateRecord Record { get; private set; }

        public string TableName { get; private set; }

        public Guid Id
        {
            get { return Record.Id; }
        }

        /// <summary>
        /// The record before this one (its PreviousId column), if any.
        /// </summary>
        public Guid? PreviousId
        {
            get { return RecordColumns.Value(Record, "PreviousId") as Guid?; }
        }
    }
}
