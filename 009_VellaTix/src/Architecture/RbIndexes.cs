/*
 * Describes a subset of the catalog's tables again: the two version-history tables and the five _2
 * index tables. Each has exactly the same members as the class of the same name in
 * DatabaseStructureCatalog. Two PrepareCreation overloads return an IDatabaseStructure for a
 * version number, and one of them also takes a List<TableParent>. The nested classes are separate
 * types from their catalog twins, but all derive from TableParent and so fit the same list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    // RbIndexes
    internal abstract class RbIndexes
    {
        /// <summary>
        /// NoInlining keeps each overload as its own call frame rather than letting it be inlined
        /// into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version)
        {
            return PrepareCreation(version, null);
        }

        /// <summary>
        /// Every table class in both containers derives from TableParent, so one list passed here
        /// can mix layouts declared in this class and in DatabaseStructureCatalog. Without a list
        /// the structure holds this class's tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version, List<TableParent> tables)
        {
            DatabaseStructureParent da = new DatabaseStructureParent(version);
            return tables == null ? Schemas.StructureBuilder.Build(da, typeof(RbIndexes)) : Schemas.StructureBuilder.Build(da, tables);
        }

        /// <summary>
        /// Protected constructor on an abstract class: no RbIndexes is created directly, and its
        /// nested classes are used by qualified name, such as RbIndexes.LI_INDEX_ITEM_2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RbIndexes()
        {
        }

        // RbIndexes.LI_ALTER_VERSION
        internal class LI_ALTER_VERSION : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }

        // RbIndexes.LI_ALTER_VERSION_B
        internal class LI_ALTER_VERSION_B : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO_BEGIN;
            internal IDatabaseStructureField INFO_END;
            internal IDatabaseStructureField TICK;
            internal IDatabaseStructureField COMPUTER;
        }

        // RbIndexes.LI_INDEX_SCHEME_2
        internal class LI_INDEX_SCHEME_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField IS_SCHEME;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureIndex index_Region;
        }

        // RbIndexes.LI_INDEX_DATE_2
        internal class LI_INDEX_DATE_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField DATE_PUT;
            internal IDatabaseStructureIndex index_DATE;
        }

        // RbIndexes.LI_INDEX_DS_2
        internal class LI_INDEX_DS_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField DATE_PUT;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField ID_RESERVE;
            internal IDatabaseStructureField ID_LIE;
        }

        // RbIndexes.LI_INDEX_ITEM_2
        internal class LI_INDEX_ITEM_2 : TableParent
        {
            /// <summary>
            /// This class and DatabaseStructureCatalog.LI_INDEX_ITEM_2 share no code, so changing
            /// the members of one leaves the other unchanged. The same holds for every duplicated
            /// table here.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField DATA;
        }

        // RbIndexes.LI_INDEX_CODE_2
        internal class LI_INDEX_CODE_2 : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_ITEM;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField CODE_TO;
        }
    }
}
