// Stands in for the missing FenroTro.DaData library: an index over columns of a described table.
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public interface IDatabaseStructureIndex
    {
        string Name { get; }

        bool Unique { get; }

        IList<IDatabaseStructureField> Fields { get; }
    }
}
