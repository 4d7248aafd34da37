// Stands in for the missing CaltabexDatabase.Postgresql library: a record to remove from a table.
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql.Estimate.Delete
{
    public class RemoveRecordCommandInfo
    {
        public RemoveRecordCommandInfo(IEstimateRecord record, string tableName)
        {
            Record = record;
            TableName = tableName;
        }

        public IEstimateRecord Record { get; private set; }

        public string TableName { get; private set; }
    }
}
