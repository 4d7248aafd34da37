/*
 * Holds one nested layout class per table of the reference database inside an abstract container.
 * Every nested class derives from TableParent and declares one IDatabaseStructureField member per
 * column and one IDatabaseStructureIndex member per index. Schema code can therefore reach a
 * column as a typed member, such as C_PATH.CODE_SORTED, rather than by a name string. The static
 * PrepareCreation takes a schema version number and returns an IDatabaseStructure. Several tables
 * appear in two generations side by side, an _OLD layout next to a _2 layout, so both shapes are
 * described at once.
 */
using System.Runtime.CompilerServices;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    // DatabaseStructureCatalog
    internal abstract class DatabaseStructureCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT compiler from folding this method into its caller, so it always
        /// runs as its own frame. The result is typed as the IDatabaseStructure interface, so
        /// callers depend on no concrete structure class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version)
        {
            return Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(DatabaseStructureCatalog));
        }

        /// <summary>
        /// The class is abstract and its constructor protected, so no DatabaseStructureCatalog is
        /// created directly. The nested table classes are reached by qualified name, for example
        /// DatabaseStructureCatalog.RB_DIR, without any outer instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DatabaseStructureCatalog()
        {
        }

        // DatabaseStructureCatalog.RB_DIR
        internal class RB_DIR : TableParent
        {
            /// <summary>
            /// Each member stands for one column. They are fields, not properties, so they can be
            /// assigned directly and passed by ref. index_SCREEN is this table's only index, and
            /// C_PATH declares an index with the same name.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField PREFIX;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField USERCOUNTER;
            internal IDatabaseStructureIndex index_SCREEN;
        }

        // DatabaseStructureCatalog.RB_DIR_NETAPI
        internal class RB_DIR_NETAPI : TableParent
        {
            /// <summary>
            /// Pairs a COMPUTER column with ID and indexes ID. COMPUTER appears again in
            /// LI_ALTER_VERSION_B.
            /// </summary>
            internal IDatabaseStructureField COMPUTER;
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureIndex index_ID;
        }

        // DatabaseStructureCatalog.LI_ALTER_VERSION
        internal class LI_ALTER_VERSION : TableParent
        {
            /// <summary>
            /// Only two columns. LI_ALTER_VERSION_B keeps ID, replaces the single INFO with
            /// INFO_BEGIN and INFO_END, and adds TICK and COMPUTER.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }

        // DatabaseStructureCatalog.LI_ALTER_VERSION_B
        internal class LI_ALTER_VERSION_B : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO_BEGIN;
            internal IDatabaseStructureField INFO_END;
            internal IDatabaseStructureField TICK;
            internal IDatabaseStructureField COMPUTER;
        }

        // DatabaseStructureCatalog.LI_REF_TYPE
        internal class LI_REF_TYPE : TableParent
        {
            /// <summary>
            /// Like REF_REGION_LIST, this table carries both XDELETED and XNAME, and it declares no
            /// index.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField XNAME;
        }

        // DatabaseStructureCatalog.LI_TREE
        private class LI_TREE : TableParent
        {
            /// <summary>
            /// LI_TREE is private, so only code inside DatabaseStructureCatalog can name it. Its
            /// first four fields are readonly and can be assigned only in an LI_TREE constructor or
            /// initializer. The other twelve stay assignable at any time.
            /// </summary>
            internal readonly IDatabaseStructureField ID;
            internal readonly IDatabaseStructureField XDELETED;
            internal readonly IDatabaseStructureField ID_PARENT;
            internal readonly IDatabaseStructureField NAME;
            internal IDatabaseStructureField SHORTNAME;
            internal IDatabaseStructureField STYLE;
            internal IDatabaseStructureField COMMON;
            internal IDatabaseStructureField R_SALARY;
            internal IDatabaseStructureField M_SALARY;
            internal IDatabaseStructureField MACHINE;
            internal IDatabaseStructureField MATERIAL;
            internal IDatabaseStructureField BASIC_MATERIAL;
            internal IDatabaseStructureField EQUIPMENT;
            internal IDatabaseStructureField TRANSPORT;
            internal IDatabaseStructureField R_JOB;
            internal IDatabaseStructureField M_JOB;
        }

        // DatabaseStructureCatalog.C_PATH
        internal class C_PATH : TableParent
        {
            /// <summary>
            /// C_PATH is the widest table, with nineteen plain columns, one helper-fields member
            /// and fifteen indexes. Most indexes are named after the column they appear to cover,
            /// such as index_PARENT beside ID_PARENT. index_SCREEN and index_CODE_FIND match no
            /// column name, so their columns cannot be read from these declarations.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_ACTIVE;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField ID_ROOT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField TYPE_SYSTEM;
            internal IDatabaseStructureField CODE_UNIQUE;
            internal IDatabaseStructureField CODE_FORMATTED;
            internal IDatabaseStructureField CODE_SORTED;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField CODE_FORMATTED_PS;
            internal IDatabaseStructureField FLOOR;
            internal IDatabaseStructureField COGR;
            internal IDatabaseStructureField INFO;
            internal IDatabaseStructureField WHEN_USED;
            internal IDatabaseStructureField INFO_TYPE;
            internal IDatabaseStructureField ID_LIE_OLD;
            internal IDatabaseStructureField CHANGE_VERS;
            /// <summary>
            /// This member is typed Alvovio2011AcceleratorHelperFields rather than
            /// IDatabaseStructureField, and the field carries the same name as its type.
            /// </summary>
            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_ACTIVE;
            internal IDatabaseStructureIndex index_ROOT;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_UNIQUE;
            internal IDatabaseStructureIndex index_CODE_FORMATTED;
            internal IDatabaseStructureIndex index_CODE_SORTED;
            internal IDatabaseStructureIndex index_CODE_FIND;
            internal IDatabaseStructureIndex index_GROUP;
            internal IDatabaseStructureIndex index_CODE_FORMATTED_PS;
            internal IDatabaseStructureIndex index_FLOOR;
            internal IDatabaseStructureIndex index_INFO;
            internal IDatabaseStructureIndex index_WHEN_USED;
            internal IDatabaseStructureIndex index_INFO_TYPE;
        }

        // DatabaseStructureCatalog.C_PATH_IDS
        internal class C_PATH_IDS : TableParent
        {
            /// <summary>
            /// Repeats just the ID, ID_PARENT and ID_ROOT columns of C_PATH, together with the same
            /// two index names, index_PARENT and index_ROOT.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField ID_ROOT;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_ROOT;
        }

        // DatabaseStructureCatalog.C_PATH_NAMES
        internal class C_PATH_NAMES : TableParent
        {
            /// <summary>
            /// NAME, TIE, TIE2 and TIE3 each get their own index, while FULLNAME and INFO have
            /// none.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField TIE;
            internal IDatabaseStructureField FULLNAME;
            internal IDatabaseStructureField TIE2;
            internal IDatabaseStructureField TIE3;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_TIE;
            internal IDatabaseStructureIndex index_TIE2;
            internal IDatabaseStructureIndex index_TIE3;
        }

        // DatabaseStructureCatalog.C_TP
        internal class C_TP : TableParent
        {
            /// <summary>
            /// Its only index is on XDELETED, which also has an index in C_PATH and C_PATH_NAMES.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField INFO;
            internal IDatabaseStructureIndex index_XDELETED;
        }

        // DatabaseStructureCatalog.LI_ENDING_SCHEME
        internal class LI_ENDING_SCHEME : TableParent
        {
            /// <summary>
            /// Shares ID, XDELETED, NAME, REGION and IS_DEFAULT with LI_INDEX_SCHEME_OLD, and both
            /// declare index_NAME. This table adds ID_LIE and COMMENT.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField ID_LIE;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureIndex index_NAME;
        }

        // DatabaseStructureCatalog.LI_INDEX_SCHEME_OLD
        internal class LI_INDEX_SCHEME_OLD : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureIndex index_NAME;
        }

        // DatabaseStructureCatalog.LI_ENDING_ITEM
        internal class LI_ENDING_ITEM : TableParent
        {
            /// <summary>
            /// Items carry a CODE and CODE_TO pair, the same pair LI_INDEX_CODE_2 has. The index
            /// here is named indexCodeTo, without the underscore used everywhere else, so a search
            /// for index_ will miss it.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField CODE_TO;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureIndex indexCodeTo;
        }

        // DatabaseStructureCatalog.LI_INDEX_ITEM_OLD
        internal class LI_INDEX_ITEM_OLD : TableParent
        {
            /// <summary>
            /// The _OLD item keeps its dates on the item itself in DATE_BEGIN, DATE_END and
            /// DATE_PUT. LI_INDEX_ITEM_2 has no date columns, and DATE_PUT sits in LI_INDEX_DATE_2
            /// and LI_INDEX_DS_2 instead.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField DATE_BEGIN;
            internal IDatabaseStructureField DATE_END;
            internal IDatabaseStructureField DATE_PUT;
            internal IDatabaseStructureIndex index_DATE;
        }

        // DatabaseStructureCatalog.LI_INDEX_CODE_OLD
        internal class LI_INDEX_CODE_OLD : TableParent
        {
            /// <summary>
            /// LI_INDEX_CODE_2 differs from this layout only by an added CODE_TO column.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_ITEM;
            internal IDatabaseStructureField CODE;
        }

        // DatabaseStructureCatalog.LI_INDEX_DATE_2
        internal class LI_INDEX_DATE_2 : TableParent
        {
            /// <summary>
            /// Of the _2 tables, only this one and LI_INDEX_SCHEME_2 declare an index. This one
            /// reuses the name index_DATE from the old item table.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField DATE_PUT;
            internal IDatabaseStructureIndex index_DATE;
        }

        // DatabaseStructureCatalog.LI_INDEX_SCHEME_2
        internal class LI_INDEX_SCHEME_2 : TableParent
        {
            /// <summary>
            /// Compared with LI_INDEX_SCHEME_OLD, this layout adds ID_SCHEME and IS_SCHEME and
            /// swaps index_NAME for index_Region.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField IS_SCHEME;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureIndex index_Region;
        }

        // DatabaseStructureCatalog.LI_INDEX_DS_2
        internal class LI_INDEX_DS_2 : TableParent
        {
            /// <summary>
            /// Holds DATE_PUT next to ID_SCHEME, ID_RESERVE and ID_LIE. ID_LIE also appears in
            /// LI_ENDING_SCHEME.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField DATE_PUT;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField ID_RESERVE;
            internal IDatabaseStructureField ID_LIE;
        }

        // DatabaseStructureCatalog.LI_INDEX_DS_23
        internal class LI_INDEX_DS_23 : TableParent
        {
            /// <summary>
            /// Declares a single ID column and no index.
            /// </summary>
            internal IDatabaseStructureField ID;
        }

        // DatabaseStructureCatalog.LI_INDEX_ITEM_2
        internal class LI_INDEX_ITEM_2 : TableParent
        {
            /// <summary>
            /// Has the column set of LI_INDEX_ITEM_OLD without its three date fields, plus CODE.
            /// </summary>
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField DATA;
        }

        // DatabaseStructureCatalog.LI_INDEX_CODE_2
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
