/*
 * Describes the DevisDepot layout: PrepareCreation yields an IDatabaseStructure for a schema
 * version, and nested TableParent wrappers hold field and index slots for the alter-version and
 * act-record tables.
 */
using System.Data.SqlTypes;
using FenroTro.DaData;
using VellaTix.Architecture;

namespace VellaTix.Architecture
{
    internal abstract partial class DevisDepot
    {
        internal static IDatabaseStructure PrepareCreation(int version)
        {
            return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(DevisDepot));
        }


        private partial class DD_ALTER_VERSION : TableParent
        {
            /// <summary>
            /// DD_ALTER_VERSION is private, so only DevisDepot itself can create or read this
            /// wrapper.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }


        internal partial class S_ACT_RECORD : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_RECORD;
            internal IDatabaseStructureField ID_ACT;
            internal IDatabaseStructureField QUANTITY;
            internal IDatabaseStructureField COST;
            internal IDatabaseStructureField ID_S;
            internal IDatabaseStructureIndex UNIQUE;
        }
    }
}
