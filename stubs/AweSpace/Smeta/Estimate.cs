// Stands in for the missing AweSpace library: one estimate of an old database. ReadFromDatabase takes its row (id, record id,
// name, number); InsertOrAppendTo reads its line endings through the connector and keeps them with the target folder. The
// writing of the estimate into the program's database is not in the repository.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCommon.Connection.Table;
using DaNetCaltabex;
using FenroTro.DaData;

namespace AweSpace.Smeta
{
    public class Estimate
    {
        public int Id { get; private set; }

        public Guid Recid { get; private set; }

        public string Name { get; private set; }

        public string Num { get; private set; }

        public int? Folder { get; private set; }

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
            LineEndings = connector.GetLineEndings(Id).ToList();
            Folder = folder;
        }
    }
}
