/*
 * Reads a local estimate from the program's database: its name from S_PATH (009), its sections and
 * their lines (resources) from the record tables, through the record select of
 * CaltabexDatabase.Postgresql, into the estimate model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using CaltabexDatabase.Postgresql;
using CaltabexDatabase.Postgresql.Estimate.Select;
using Npgsql;

namespace BelsaTia.ViewModel
{
    public static class LocalEstimateReader
    {
        public static EstimateLocal Read(Guid id)
        {
            string name;
            if (!Names(new[] { id }).TryGetValue(id, out name))
                throw new InvalidOperationException("Смета " + id + " не найдена.");
            var estimate = new EstimateLocal { Id = id, Name = name };
            foreach (var section in SelectRecordCommand.Execute<EstimateSection>(id))
            {
                foreach (var line in SelectRecordCommand.Execute<EstimateResource>(section.Id))
                    section.Records.Add(line);
                estimate.Sections.Add(section);
            }
            return estimate;
        }

        /// <summary>
        /// The names of the estimates of these ids that S_PATH holds, not deleted (XDELETED).
        /// </summary>
        public static Dictionary<Guid, string> Names(ICollection<Guid> ids)
        {
            var names = new Dictionary<Guid, string>();
            if (ids.Count == 0 || PostgresqlDatabase.ProductionDb == null)
                return names;
            using (var connection = new NpgsqlConnection(PostgresqlDatabase.ProductionDb))
            {
                connection.Open();
                var command = new NpgsqlCommand("SELECT ID, NAME FROM S_PATH WHERE ID = ANY(@ids) AND XDELETED IS NOT TRUE", connection);
                command.Parameters.AddWithValue("ids", ids.ToArray());
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        names[reader.GetGuid(0)] = reader.GetString(1);
            }
            return names;
        }
    }
}
