// Stands in for the missing CaltabexDatabase.Postgresql library: deletes records by id, one DELETE per
// table, in the current session of the thread. In a table with PreviousId and VolumeTableId columns, the
// row that named a deleted record in its volume names the record's own predecessor then.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Mapping;

namespace CaltabexDatabase.Postgresql.Estimate.Delete
{
    public class DeleteRecordBulkCommand
    {
        private readonly DeleteRecordCommandInfo[] _deleteRecordCommandInfos;

        public DeleteRecordBulkCommand(DeleteRecordCommandInfo[] deleteRecordCommandInfos)
        {
            _deleteRecordCommandInfos = deleteRecordCommandInfos;
        }

        public DeleteRecordBulkCommand(IEnumerable<IEstimateRecord> records, string tableName)
            : this(records.Select(record => new DeleteRecordCommandInfo(record, tableName)).ToArray())
        {
        }

        public void Redo()
        {
            CnpDatabaseSession.Run(session =>
            {
                foreach (var table in _deleteRecordCommandInfos.GroupBy(info => info.TableName))
                {
                    var name = RecordColumns.Quote(table.Key);
                    foreach (var info in table.Where(info => RecordColumns.IsLinked(info.Record)))
                        session.Execute("UPDATE " + name + " SET \"PreviousId\" = (SELECT \"PreviousId\" FROM " + name + " WHERE \"Id\" = @p0) WHERE \"PreviousId\" = @p0" +
                                        " AND \"VolumeTableId\" = @p1", new object[] { info.Record.Id, info.Record.VolumeTableId });
                    session.Execute("DELETE FROM " + RecordColumns.Quote(table.Key) + " WHERE " + RecordColumns.Quote("Id") + " = ANY(@p0)",
                        new object[] { table.Select(info => info.Record.Id).ToArray() });
                }
            });
        }
    }
}
