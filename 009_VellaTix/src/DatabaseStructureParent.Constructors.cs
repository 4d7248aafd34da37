/*
 * The other halves of the typed structures in DatabaseStructureParent.cs: their constructors, which
 * take the schema version (and the classifier's root folder) as the PrepareCreation methods get them.
 */
using System;

namespace VellaTix
{
    internal partial class DatabaseStructureParentIndexByDate
    {
        internal DatabaseStructureParentIndexByDate(int version) : base(version)
        {
        }
    }

    internal partial class RbCodificatorsTurboDatabaseStructure
    {
        internal RbCodificatorsTurboDatabaseStructure(int version) : base(version)
        {
        }
    }

    internal partial class DbCodificatorStructure
    {
        internal DbCodificatorStructure(int version) : base(version)
        {
        }
    }

    internal partial class DbClassificatorStructure
    {
        internal DbClassificatorStructure(int version, Guid idRoot) : base(version)
        {
            _idRoot = idRoot;
        }
    }

    internal partial class DbTransportShemaStructure
    {
        internal DbTransportShemaStructure(int version) : base(version)
        {
        }
    }

    internal partial class DbTransportationStructure
    {
        internal DbTransportationStructure(int version) : base(version)
        {
        }
    }
}
