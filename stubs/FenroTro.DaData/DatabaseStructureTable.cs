// Stands in for the missing FenroTro.DaData library: a table as DatabaseStructure.AddTable registers it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenroTro.DaData
{
    public class DatabaseStructureTable : IDatabaseStructureTable
    {
        public DatabaseStructureTable(string name, string schemaName, object owner)
        {
            Name = name;
            SchemaName = schemaName;
            Owner = owner;
        }

        public string Name { get; }

        public string SchemaName { get; }

        public object Owner { get; }

        public IList<IDatabaseStructureField> Fields { get; } = new List<IDatabaseStructureField>();

        public IList<IDatabaseStructureIndex> Indexes { get; } = new List<IDatabaseStructureIndex>();

        public IDatabaseStructureField FindField(string name) =>
            Fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

        public IDatabaseStructureField AddField(IDatabaseStructureField field)
        {
            Fields.Add(field);
            return field;
        }

        public IDatabaseStructureIndex AddIndex(IDatabaseStructureIndex index)
        {
            Indexes.Add(index);
            return index;
        }

        public override string ToString() => SchemaName == null ? Name : SchemaName + "." + Name;
    }
}
