// Stands in for the missing FenroTro.DaData library: the base the structure descriptions derive from.
// Tables are registered with AddTable; ConnectionCover.CreateStructure makes them in a database.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenroTro.DaData
{
    public class DatabaseStructure : IDatabaseStructure
    {
        public string DataSchemaName { get; set; }

        public IList<IDatabaseStructureTable> Tables { get; } = new List<IDatabaseStructureTable>();

        public IList<DatabaseStructureView> Views { get; } = new List<DatabaseStructureView>();

        public IDatabaseStructureTable AddTable(string name, string schemaName, object owner)
        {
            var table = new DatabaseStructureTable(name, schemaName, owner);
            Tables.Add(table);
            return table;
        }

        public IDatabaseStructureTable FindTable(string name) =>
            Tables.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}
