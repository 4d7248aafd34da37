/*
 * Describes the codificator database. PrepareCreation is the entry point that yields an
 * IDbCodificatorStructure for a version and a root id. The nested LI_ALTER_VERSION and C_PATH
 * classes are TableParent wrappers that hold field and index slots for their tables. C_PATH also
 * implements IRbCodificators and builds WHERE text for a row id.
 */
using System;
using FenroTro.DaData;
using VellaTix.Architecture;

namespace VellaTix.Architecture
{
    internal abstract partial class DbCodificator
    {
        /// <summary>
        /// The same tables for any version and root id.
        /// </summary>
        internal static IDbCodificatorStructure PrepareCreation(int version, Guid idRoot)
        {
            DbCodificatorStructure da = Schemas.StructureBuilder.Build(new DbCodificatorStructure(version), typeof(DbCodificator));
            da.LI_ALTER_VERSION = Schemas.StructureBuilder.Table(da, typeof(LI_ALTER_VERSION));
            da.C_PATH = Schemas.StructureBuilder.Table(da, typeof(C_PATH));
            return da;
        }


        internal partial class LI_ALTER_VERSION : TableParent
        {
            /// <summary>
            /// Every constructor of these nested wrappers must chain to a TableParent constructor,
            /// since TableParent has none without parameters, and that chaining is what registers
            /// the table on a structure.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }


        internal partial class C_PATH : TableParent, IRbCodificators
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField TYPE_SYSTEM;
            internal IDatabaseStructureField CODE_UNIQUE;
            internal IDatabaseStructureField CODE_FORMATTED;
            internal IDatabaseStructureField CODE_SORTED;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField CODE_FORMATTED_PS;
            internal IDatabaseStructureField FLOOR;
            internal IDatabaseStructureField FONT;
            internal IDatabaseStructureField CHANGE_VERS;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField FULLNAME;
            internal IDatabaseStructureField CODE;
            /// <summary>
            /// Index slots, kept separately from the field slots above; like the fields, they stay
            /// null until assigned.
            /// </summary>
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_UNIQUE;
            internal IDatabaseStructureIndex index_CODE_FORMATTED;
            internal IDatabaseStructureIndex index_GROUP;
    

            /// <summary>
            /// Selects the row with that ID.
            /// </summary>
            public string GetWhereByID(Guid id)
            {
                return string.Format("ID = '{0}'", id);
            }
        }
    }
}
