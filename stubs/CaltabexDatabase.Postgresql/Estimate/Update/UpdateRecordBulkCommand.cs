// Stands in for the missing CaltabexDatabase.Postgresql library: writes new values into the rows of a
// table. A null value leaves its cell as it is, except in the old values an update hands back, which
// write back every cell it changed, NULL included.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Mapping;

namespace CaltabexDatabase.Postgresql.Estimate.Update
{
    public class UpdateRecordBulkCommand
    {
        /// <summary>
        /// The old values handed back by Execute, with the columns each one restores.
        /// </summary>
        private static readonly ConditionalWeakTable<IEstimateRecord, List<PropertyInfo>> RestoredColumns = new ConditionalWeakTable<IEstimateRecord, List<PropertyInfo>>();

        public string TableName { get; set; }

        /// <summary>
        /// The records with their new values, by volume table id.
        /// </summary>
        public IDictionary<Guid, List<IEstimateRecord>> NewValues { get; set; }

        /// <summary>
        /// Writes every non-null column of each record but Id into the row of that Id (every column
        /// it restores, for an old value handed back here). Returns the records as they were, keyed
        /// as NewValues: copies holding the old values of the written columns, so that writing them
        /// back undoes the update.
        /// </summary>
        public IDictionary<Guid, List<IEstimateRecord>> Execute(CnpDatabaseSession session)
        {
            var table = RecordColumns.Quote(TableName);
            var id = RecordColumns.Quote("Id");
            var oldValues = new Dictionary<Guid, List<IEstimateRecord>>();
            foreach (var volume in NewValues)
            {
                var oldRecords = new List<IEstimateRecord>();
                foreach (var record in volume.Value)
                {
                    List<PropertyInfo> columns;
                    if (!RestoredColumns.TryGetValue(record, out columns))
                        columns = RecordColumns.Of(record).Where(column => column.Name != "Id" && column.GetValue(record) != null).ToList();
                    if (columns.Count == 0)
                        continue;
                    var oldRow = session.Select("SELECT " + string.Join(", ", columns.Select(column => RecordColumns.Quote(column.Name))) + " FROM " + table + " WHERE " + id + " = @p0",
                        new object[] { record.Id }).FirstOrDefault();
                    if (oldRow == null)
                        continue;
                    var oldRecord = record.GetPopulatedNewRecord();
                    for (var i = 0; i < columns.Count; i++)
                        RecordColumns.Set(columns[i], oldRecord, oldRow[i]);
                    oldRecords.Add(oldRecord);
                    RestoredColumns.Add(oldRecord, columns);

                    var values = columns.Select(column => column.GetValue(record)).ToList();
                    values.Add(record.Id);
                    session.Execute("UPDATE " + table + " SET " + string.Join(", ", columns.Select((column, i) => RecordColumns.Quote(column.Name) + " = @p" + i)) +
                                    " WHERE " + id + " = @p" + columns.Count, values);
                }
                oldValues.Add(volume.Key, oldRecords);
            }
            return oldValues;
        }
    }
}
