// Stands in for the missing CaltabexDatabase.Postgresql library: inserts records, one INSERT per table in
// the order given, in the current session of the thread. In a table with PreviousId and VolumeTableId
// columns, the row that followed a run's predecessor in its volume follows the run's last record then.
using System;
using System.Collections.Generic;
using System.Linq;
using CaltabexDatabase.Postgresql.Mapping;

namespace CaltabexDatabase.Postgresql.Estimate.Insert
{
    public class AddRecordBulkCommand
    {
        private readonly AddRecordCommandInfo[] _addRecordCommandInfos;

        public AddRecordBulkCommand(AddRecordCommandInfo[] addRecordCommandInfos)
        {
            _addRecordCommandInfos = addRecordCommandInfos;
        }

        public void Redo()
        {
            CnpDatabaseSession.Run(session =>
            {
                foreach (var table in _addRecordCommandInfos.GroupBy(info => info.TableName))
                {
                    var columns = RecordColumns.Of(table.First().Record);
                    var values = new List<object>();
                    var rows = new List<string>();
                    foreach (var info in table)
                    {
                        rows.Add("(" + string.Join(", ", columns.Select(column =>
                        {
                            values.Add(column.GetValue(info.Record));
                            return "@p" + (values.Count - 1);
                        })) + ")");
                    }
                    session.Execute("INSERT INTO " + RecordColumns.Quote(table.Key) + " (" + string.Join(", ", columns.Select(column => RecordColumns.Quote(column.Name))) +
                                    ") VALUES " + string.Join(", ", rows), values);
                    if (RecordColumns.IsLinked(table.First().Record))
                        Follow(session, table.Key, table.ToList());
                }
            });
        }

        /// <summary>
        /// A run: a record whose predecessor is not of the batch, with the records of the batch
        /// that follow it one after another.
        /// </summary>
        private static void Follow(CnpDatabaseSession session, string table, List<AddRecordCommandInfo> infos)
        {
            var previous = infos.ToDictionary(info => info.Id, info => info.PreviousId);
            var next = infos.ToLookup(info => previous[info.Id]);
            foreach (var info in infos.Where(info => !(previous[info.Id] is Guid before && previous.ContainsKey(before))))
            {
                var last = info.Id;
                while (next[last].Any())
                    last = next[last].First().Id;
                session.Execute("UPDATE " + RecordColumns.Quote(table) + " SET " + RecordColumns.Quote("PreviousId") + " = @p0 WHERE " + RecordColumns.Quote("VolumeTableId") +
                                " = @p1 AND " + RecordColumns.Quote("PreviousId") + " IS NOT DISTINCT FROM @p2 AND " + RecordColumns.Quote("Id") + " <> ALL(@p3)",
                    new object[] { last, info.Record.VolumeTableId, previous[info.Id], previous.Keys.ToArray() });
            }
        }
    }
}
