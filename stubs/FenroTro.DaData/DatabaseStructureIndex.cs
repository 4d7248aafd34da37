// Stands in for the missing FenroTro.DaData library: an index as the structure descriptions build it.
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public class DatabaseStructureIndex : IDatabaseStructureIndex
    {
        public DatabaseStructureIndex(string name, bool unique, params IDatabaseStructureField[] fields)
        {
            Name = name;
            Unique = unique;
            Fields = new List<IDatabaseStructureField>(fields);
        }

        public string Name { get; }

        public bool Unique { get; }

        public IList<IDatabaseStructureField> Fields { get; }

        public override string ToString() => Name;
    }
}
