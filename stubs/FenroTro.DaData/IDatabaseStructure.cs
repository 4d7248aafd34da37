// Stands in for the missing FenroTro.DaData library: the description of a database's structure
// (tables, fields, indexes, views) that a connection creates and alters its base by.
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public interface IDatabaseStructure
    {
        /// <summary>Schema new tables go to when they name none; null for the connection's default.</summary>
        string DataSchemaName { get; }

        IList<IDatabaseStructureTable> Tables { get; }

        IList<DatabaseStructureView> Views { get; }

        /// <summary>The table of that name (any case), or null.</summary>
        IDatabaseStructureTable FindTable(string name);
    }
}
