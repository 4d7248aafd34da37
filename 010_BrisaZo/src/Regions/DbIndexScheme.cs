/*
 * How the rows of the index schemes table (INDEXES) become DbIndexSchemeItem records for a DbSet:
 * each column is read under the name of the record's member; a NULL IdHozWorkIndex is a top record.
 */
using System;
using System.Data;
using BrisaZo.Index;
using CaltabexLib.Data;
using DaNet25f.Data;

namespace BrisaZo.Regions
{
    public class DbIndexScheme : IDbSetMap<DbIndexSchemeItem>
    {
        public string Table => DbTableName.INDEXES;

        public DbIndexSchemeItem Read(DataRow row) => new DbIndexSchemeItem
        {
            Id = DataConvert.ParseGuid(row["Id"]),
            IdRegion = DataConvert.ParseGuid(row["IdRegion"]),
            IdIDict = DataConvert.ParseGuid(row["IdIDict"]),
            IdHozWorkIndex = row["IdHozWorkIndex"] is DBNull ? (Guid?)null : DataConvert.ParseGuid(row["IdHozWorkIndex"]),
            Name = Convert.ToString(row["Name"]),
            Code = Convert.ToString(row["Code"]),
            IsScheme = DataConvert.ParseBool(row["IsScheme"])
        };
    }
}
