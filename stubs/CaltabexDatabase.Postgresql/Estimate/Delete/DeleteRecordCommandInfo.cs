// Stands in for the missing CaltabexDatabase.Postgresql library: a record to delete, with the values of
// its row as its undo/redo data.
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;

namespace CaltabexDatabase.Postgresql.Estimate.Delete
{
    public class DeleteRecordCommandInfo
    {
        public DeleteRecordCommandInfo(IEstimateRecord record, string tableName)
        {
            Record = record;
            TableName = tableName;
        }

        internal IEstimateRecord Record { get; private set; }

        internal string TableName { get; private set; }

        public Dictionary<string, object> UndoRedoProperties
        {
            get { return RecordColumns.Of(Record).ToDictionary(column => column.Name, column => column.GetValue(Record)); }
        }
    }
}
