// Stands in for the missing CaltabexDatabase.Postgresql library: inserts records, one INSERT per table in
// the order given, in the current session of the thread.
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
                }
            });
        }
    }
}
