/*
 * Describes a database schema as table classes nested in one abstract container. Each class
 * derives from TableParent and holds one IDatabaseStructureField member per column and one
 * IDatabaseStructureIndex member per index, in declaration order. The classes carry no logic and
 * share no state. Every table object holds its own handles, which are null until something sets
 * them. The single static method takes a version number and builds the structure from the table
 * classes.
 */
namespace VellaTix.Architecture
{
    using System.Runtime.CompilerServices;
    using FenroTro.DaData;

    /// <summary>
    /// Abstract and without instance members, so it serves only as a container. The table classes
    /// are reached through it, for example as RbMain.REF_TYPE, and no RbMain object is ever
    /// created.
    /// </summary>
    internal abstract class RbMain
    {
        /// <summary>
        /// Holds only the ID and INFO columns and declares no index member, unlike every other
        /// table here.
        /// </summary>
        internal class RM_ALTER_VERSION : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }

        /// <summary>
        /// index_TYPE and index_TYPE_U are separate members, so code that reads one of them does
        /// not reach the other.
        /// </summary>
        internal class REF_TYPE : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SYSTEM;
            internal IDatabaseStructureField XNAME;
            internal IDatabaseStructureIndex index_TYPE;
            internal IDatabaseStructureIndex index_SYSTEM;
            internal IDatabaseStructureIndex index_TYPE_U;
        }

        /// <summary>
        /// Shares ID, TYPE, ID_SYSTEM and XDELETED with REF_TYPE and adds GRADE and ENABLE_IN. No
        /// column here is named like index_SCREEN, so its member name does not show which columns
        /// it covers.
        /// </summary>
        internal class REF_TYPE_SYSTEM : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField GRADE;
            internal IDatabaseStructureField ID_SYSTEM;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ENABLE_IN;
            internal IDatabaseStructureIndex index_GRADE;
            internal IDatabaseStructureIndex index_SYSTEM;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_SCREEN;
        }

        /// <summary>
        /// The column is TYPE_SYSTEM but the index is named index_TYPE, so index member names
        /// cannot be derived from column names.
        /// </summary>
        internal class REF_SECTION : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField TYPE_SYSTEM;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_TYPE;
        }

        internal class REF_KIND : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureIndex index_NAME;
        }

        /// <summary>
        /// ID_PARENT and IS_GROUP sit together here, as they do in REF_FIRM, REF_DOC, REF_INFORM
        /// and REF_INFORM_USER, and each of these classes also declares index_PARENT.
        /// </summary>
        internal class REF_KOEFF : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField SHORTNAME;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            /// <summary>
            /// DIRECT_COST appears only in this class. The nine columns after it, R_SALARY through
            /// M_JOB, are declared again in the same order in REF_ENDING, so a column added to one
            /// list does not appear in the other.
            /// </summary>
            internal IDatabaseStructureField DIRECT_COST;
            internal IDatabaseStructureField R_SALARY;
            internal IDatabaseStructureField M_SALARY;
            internal IDatabaseStructureField MACHINE;
            internal IDatabaseStructureField MATERIAL;
            internal IDatabaseStructureField BASIC_MATERIAL;
            internal IDatabaseStructureField EQUIPMENT;
            internal IDatabaseStructureField TRANSPORT;
            internal IDatabaseStructureField R_JOB;
            internal IDatabaseStructureField M_JOB;
            /// <summary>
            /// Uses the same four index names as REF_FIRM and REF_DOC, but each class holds its own
            /// instances.
            /// </summary>
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_TYPE;
        }

        /// <summary>
        /// The largest table, with 25 column members and 5 index members. TYPE, TYPE_SYSTEM and
        /// TYPE_JOB are declared side by side, yet there is a single index_TYPE, and unlike
        /// REF_KOEFF there is no IS_GROUP.
        /// </summary>
        internal class REF_ENDING : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField TYPE_SYSTEM;
            internal IDatabaseStructureField TYPE_JOB;
            internal IDatabaseStructureField SUMMA;
            internal IDatabaseStructureField PER;
            internal IDatabaseStructureField KOEFF;
            /// <summary>
            /// NPP and NPP_FROM are separate columns, while only index_NPP is declared.
            /// </summary>
            internal IDatabaseStructureField NPP;
            internal IDatabaseStructureField NPP_FROM;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField R_SALARY;
            internal IDatabaseStructureField M_SALARY;
            internal IDatabaseStructureField MACHINE;
            internal IDatabaseStructureField MATERIAL;
            internal IDatabaseStructureField BASIC_MATERIAL;
            internal IDatabaseStructureField EQUIPMENT;
            internal IDatabaseStructureField TRANSPORT;
            internal IDatabaseStructureField R_JOB;
            internal IDatabaseStructureField M_JOB;
            /// <summary>
            /// The four FORMULA_ columns close the column list, and no index member is named after
            /// them.
            /// </summary>
            internal IDatabaseStructureField FORMULA_TEXT;
            internal IDatabaseStructureField FORMULA_RESULT_TO;
            internal IDatabaseStructureField FORMULA_RESULT_LEVEL;
            internal IDatabaseStructureField FORMULA_RESULT_ACTION;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_NPP;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_TYPE;
        }

        /// <summary>
        /// Starts with the same ID, ID_PARENT, IS_GROUP and NAME members and uses the same four
        /// index names as REF_KOEFF, then adds its own columns from COMMENT to CAUSE.
        /// </summary>
        internal class REF_FIRM : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ADDRESS;
            internal IDatabaseStructureField PHONE;
            internal IDatabaseStructureField CONTACT_FACE;
            internal IDatabaseStructureField BANK;
            internal IDatabaseStructureField LEADER;
            internal IDatabaseStructureField JOB;
            internal IDatabaseStructureField CAUSE;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_TYPE;
        }

        /// <summary>
        /// Has no parent or type column, and index_NAME is its only index.
        /// </summary>
        internal class REF_STAFF : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureIndex index_NAME;
        }

        /// <summary>
        /// Uses the same index set as REF_FIRM. ACTIVE_STATE, WHO_APPROVED and DOCUMENT_DATE appear
        /// here and in both REF_INFORM classes.
        /// </summary>
        internal class REF_DOC : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField SHORTCUT;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ACTIVE_STATE;
            internal IDatabaseStructureField WHO_APPROVED;
            internal IDatabaseStructureField DOCUMENT_DATE;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_TYPE;
        }

        /// <summary>
        /// Declares TYPE before NAME, unlike REF_DOC. In place of index_TYPE it has index_FRESH,
        /// next to the extra FRESH_STATE column, so no index member is named for TYPE here.
        /// </summary>
        internal class REF_INFORM : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField SHORTCUT;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ACTIVE_STATE;
            internal IDatabaseStructureField WHO_APPROVED;
            internal IDatabaseStructureField DOCUMENT_DATE;
            internal IDatabaseStructureField FRESH_STATE;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_FRESH;
        }

        /// <summary>
        /// Declares exactly the same members in the same order as REF_INFORM, but as an unrelated
        /// class. Neither can stand in for the other, so keeping the two layouts alike means making
        /// every change twice.
        /// </summary>
        internal class REF_INFORM_USER : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField IS_GROUP;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField SHORTCUT;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ACTIVE_STATE;
            internal IDatabaseStructureField WHO_APPROVED;
            internal IDatabaseStructureField DOCUMENT_DATE;
            internal IDatabaseStructureField FRESH_STATE;
            internal IDatabaseStructureIndex index_NAME;
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_SCREEN;
            internal IDatabaseStructureIndex index_FRESH;
        }

        /// <summary>
        /// NoInlining stops the JIT from inlining this call, so it keeps its own stack frame. Every
        /// version gets the table classes above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDatabaseStructure PrepareCreation(int version) => Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbMain));
    }
}
