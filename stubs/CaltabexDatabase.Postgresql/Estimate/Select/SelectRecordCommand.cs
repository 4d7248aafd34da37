// Stands in for the missing CaltabexDatabase.Postgresql library: reads the records of one kind that an
// owner holds (their VolumeTableId), from the table the kind is kept in, in the current session of the
// thread. The columns are the record's own, as the bulk commands write them.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Mapping;

namespace CaltabexDatabase.Postgresql.Estimate.Select
{
    public static class SelectRecordCommand
    {
        /// <summary>
        /// The records of kind T that the owner holds: where the kind has a PreviousId, each after
        /// the record it names, from the records that name none of them (by their ids, as rows
        /// written before that column are); else in the order of their ids.
        /// </summary>
        public static List<T> Execute<T>(Guid ownerId) where T : IEstimateRecord, new()
        {
            var columns = RecordColumns.Of(new T()).Where(column => column.CanWrite).ToList();
            var records = new List<T>();
            CnpDatabaseSession.Run(session =>
            {
                var rows = session.Select("SELECT " + string.Join(", ", columns.Select(column => RecordColumns.Quote(column.Name))) + " FROM " + RecordColumns.Quote(new T().TableName) +
                                          " WHERE " + RecordColumns.Quote("VolumeTableId") + " = @p0 ORDER BY " + RecordColumns.Quote("Id"), new object[] { ownerId });
                foreach (var row in rows)
                {
                    var record = new T();
                    for (var i = 0; i < columns.Count; i++)
                        RecordColumns.Set(columns[i], record, row[i]);
                    records.Add(record);
                }
            });
            var previous = columns.FirstOrDefault(column => column.Name == "PreviousId");
            if (previous == null)
                return records;
            var ids = new HashSet<Guid>(records.Select(record => record.Id));
            var next = records.ToLookup(record => (Guid?)previous.GetValue(record));
            var heads = new Stack<T>(records.Where(record => !(previous.GetValue(record) is Guid before && ids.Contains(before))).Reverse());
            var ordered = new List<T>();
            while (heads.Count > 0)
            {
                var record = heads.Pop();
                ordered.Add(record);
                foreach (var after in next[record.Id].Reverse())
                    heads.Push(after);
            }
            return ordered;
        }
    }
}
