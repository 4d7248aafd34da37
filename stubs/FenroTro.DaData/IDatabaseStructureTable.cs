// Stands in for the missing FenroTro.DaData library: a described table with its columns and indexes.
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public interface IDatabaseStructureTable
    {
        string Name { get; }

        /// <summary>Schema the table lives in; null for the connection's default.</summary>
        string SchemaName { get; }

        /// <summary>The object that registered the table (the description's table class).</summary>
        object Owner { get; }

        IList<IDatabaseStructureField> Fields { get; }

        IList<IDatabaseStructureIndex> Indexes { get; }

        /// <summary>The column of that name (any case), or null.</summary>
        IDatabaseStructureField FindField(string name);

        IDatabaseStructureField AddField(IDatabaseStructureField field);

        IDatabaseStructureIndex AddIndex(IDatabaseStructureIndex index);
    }
}
