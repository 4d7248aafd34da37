/*
 * The table list of the old codifier bases (.mdb) that a new codifier file is made with. The old
 * schema is not in the repository, so the list is empty: the files are made without tables.
 */
using System.Collections.Generic;
using FenroTro.DaData;

namespace ArosDbMigrator.ArosDbMigratorOLD
{
    internal static class VellaTix_Old
    {
        internal static List<IDatabaseStructureTable> GetCodifTables() => new List<IDatabaseStructureTable>();
    }
}
