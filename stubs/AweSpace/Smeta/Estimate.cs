// Stands in for the missing AweSpace library: one estimate of an old database. ReadFromDatabase takes its row (id, record id,
// name, number); InsertOrAppendTo reads its line endings through the connector and writes the estimate into the program's
// database (PostgresqlDatabase.ProductionDb) as a row of the estimate list (S_PATH) under its folder, or renews that row when
// the estimate was imported before; a row with no record id is refused. Its lines are not converted: the record converters are not in the repository.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCommon.Connection.Table;
using CaltabexDatabase.Postgresql;
using DaNetCaltabex;
using FenroTro.DaData;
using Npgsql;

namespace AweSpace.Smeta
{
    public class Estimate
    {
        public int Id { get; private set; }

        public Guid Recid { get; private set; }

        public string Name { get; private set; }

        public string Num { get; private set; }

        public int? Folder { get; private set; }

        /// <summary>The id of the estimate list's folder the estimate goes into.</summary>
        public Guid Parent { get; set; }

        public List<ICaltabex2000LineEndingRecord> LineEndings { get; private set; }

        public void ReadFromDatabase(IReaderCover rs)
        {
            Id = rs.AsInteger(GeneralTableFields.Id_field);
            Recid = rs.GetValue<Guid>(GeneralTableFields.Recid_field);
            Name = rs.AsString(EstimateTableFields.Name_field);
            Num = rs.AsString(EstimateTableFields.NumOrd_field);
        }

        public void InsertOrAppendTo(ICaltabex2000Connector connector, int? folder)
        {
            // A row with no record id (NULL) has no key for the estimate list: it fails, and the processor skips it.
            if (Recid == Guid.Empty)
                throw new InvalidOperationException("У сметы нет идентификатора записи.");
            LineEndings = connector.GetLineEndings(Id).ToList();
            Folder = folder;
            using (var connection = new NpgsqlConnection(PostgresqlDatabase.ProductionDb))
            using (var command = new NpgsqlCommand("INSERT INTO S_PATH (ID, XDELETED, ID_S, IS_GROUP, NAME, FULLNAME, WHEN_UPDATE) " +
                "VALUES (@id, false, @parent, false, @name, @fullname, @when) ON CONFLICT (ID) DO UPDATE SET XDELETED = false, " +
                "ID_S = @parent, NAME = @name, FULLNAME = @fullname, WHEN_UPDATE = @when", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("id", Recid);
                command.Parameters.AddWithValue("parent", Parent == Guid.Empty ? (object)DBNull.Value : Parent);
                command.Parameters.AddWithValue("name", Name ?? "");
                command.Parameters.AddWithValue("fullname", string.IsNullOrEmpty(Num) ? Name ?? "" : Num + " " + Name);
                command.Parameters.AddWithValue("when", DateTime.Now);
                command.ExecuteNonQuery();
            }
        }
    }
}
