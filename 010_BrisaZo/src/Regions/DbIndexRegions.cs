/*
 * How the rows of the index regions table (INDEXREGIONS) become DbIndexRegionItem records for a
 * DbSet: each column is read under the name of the record's member.
 */
using System;
using System.Data;
using BrisaZo.Index;
using CaltabexLib.Data;
using DaNet25f.Data;

namespace BrisaZo.Regions
{
    public class DbIndexRegions : IDbSetMap<DbIndexRegionItem>
    {
        public string Table => DbTableName.INDEXREGIONS;

        public DbIndexRegionItem Read(DataRow row) => new DbIndexRegionItem
        {
            Id = DataConvert.ParseGuid(row["Id"]),
            IdRegion = DataConvert.ParseGuid(row["IdRegion"]),
            Name = Convert.ToString(row["Name"]),
            Year = Convert.ToInt32(row["Year"]),
            Month = Convert.ToInt32(row["Month"])
        };
    }
}
