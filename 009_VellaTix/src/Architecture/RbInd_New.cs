/*
 * Declares four more table layouts, all named with a _LIST suffix, in the same pattern as the
 * other containers. Each is a nested TableParent class with field and index members, and a static
 * PrepareCreation returns an IDatabaseStructure for a version number. Only C_PATH_LIST goes
 * further, implementing IRbCodificators and exposing GetWhereByID.
 */
using System;
using System.Runtime.CompilerServices;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    /// <summary>
    /// Abstract with a protected constructor, like the other containers, so it serves only to hold
    /// its nested types.
    /// </summary>
    internal abstract class RbInd_New
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version)
        {
            return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbInd_New));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RbInd_New()
        {
        }

        // RbInd_New.C_PATH_LIST
        internal class C_PATH_LIST : TableParent, IRbCodificators
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField FULLNAME;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField FONT;
            internal IDatabaseStructureField YEAR;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField COGR;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_XDELETED;

            /// <summary>
            /// GetWhereByID is public, unlike the column members, and takes a Guid.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetWhereByID(Guid id)
            {
                return string.Format("ID = '{0}'", id);
            }
        }

        // RbInd_New.LI_ALTER_VERSION_LIST
        internal class LI_ALTER_VERSION_LIST : TableParent
        {
            /// <summary>
            /// The members match LI_ALTER_VERSION in the other two containers one for one; only the
            /// class name differs.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }

        // RbInd_New.LI_ALTER_VERSION_B_LIST
        internal class LI_ALTER_VERSION_B_LIST : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO_BEGIN;
            internal IDatabaseStructureField INFO_END;
            internal IDatabaseStructureField TICK;
            internal IDatabaseStructureField COMPUTER;
        }

        // RbInd_New.REF_REGION_LIST
        internal class REF_REGION_LIST : TableParent
        {
            /// <summary>
            /// REF_REGION_LIST declares index_NAME, and its XDELETED and XNAME pair also appears in
            /// LI_REF_TYPE.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField XNAME;
            internal IDatabaseStructureIndex index_NAME;
        }
    }
}
