/*
 * Repeats several table descriptors as nested TableParent classes. C_PATH, C_PATH_NAMES, C_TP and
 * C_PATH_LIST implement IRbCodificators through a GetWhereByID method. One PrepareCreation
 * overload takes a version and the other also takes a list of TableParent, the tables to hold
 * (all of them when it is null). The nested types share names with those in RbIndTurbo but are
 * distinct types, so a column added to one class does not appear in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    /// <summary>
    /// Codificators
    /// </summary>
    internal abstract class RbCodificatorsTurbo
    {
        internal static IRbCodificatorsTurboDatabaseStructure PrepareCreation(int version) => PrepareCreation(version, null);
        /// <summary>
        /// The structure holds the tables the list holds, or all the tables below when it is null.
        /// </summary>
        internal static IRbCodificatorsTurboDatabaseStructure PrepareCreation(int version, System.Collections.Generic.List<TableParent> tables)
        {
            RbCodificatorsTurboDatabaseStructure da = new RbCodificatorsTurboDatabaseStructure(version);
            if (tables == null) Schemas.StructureBuilder.Build(da, typeof(RbCodificatorsTurbo)); else Schemas.StructureBuilder.Build(da, tables);
            da.LI_ALTER_VERSION = Schemas.StructureBuilder.Table(da, typeof(LI_ALTER_VERSION));
            da.LI_ALTER_VERSION_B = Schemas.StructureBuilder.Table(da, typeof(LI_ALTER_VERSION_B));
            da.C_PATH = Schemas.StructureBuilder.Table(da, typeof(C_PATH));
            da.C_TP = Schemas.StructureBuilder.Table(da, typeof(C_TP));
            da.C_PATH_LIST = Schemas.StructureBuilder.Table(da, typeof(C_PATH_LIST));
            return da;
        }

        #region Codificators
        /// <summary>
        /// Same ID and INFO columns as RbIndTurbo.LI_ALTER_VERSION, with no index.
        /// </summary>
        internal class LI_ALTER_VERSION : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }
        /// <summary>
        /// Same five columns as RbIndTurbo.LI_ALTER_VERSION_B, again with no index.
        /// </summary>
        internal class LI_ALTER_VERSION_B : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO_BEGIN;
            internal IDatabaseStructureField INFO_END;
            internal IDatabaseStructureField TICK;
            internal IDatabaseStructureField COMPUTER;
        }

        /// <summary>
        /// Columns, the grouped helper member and the seven indexes match RbIndTurbo.C_PATH one for
        /// one. The difference is IRbCodificators and its GetWhereByID member.
        /// </summary>
        internal class C_PATH : TableParent, IRbCodificators
        {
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

            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_ACTIVE;
            internal IDatabaseStructureIndex index_ROOT;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_UNIQUE;
            internal IDatabaseStructureIndex index_CODE_FORMATTED;
            internal IDatabaseStructureIndex index_GROUP;

            /// <summary>
            /// Selects the row with that ID, as do the GetWhereByID methods of the other three
            /// codificator classes here.
            /// </summary>
            public string GetWhereByID(Guid id) { return string.Format("ID = '{0}'", id); }
        }

        /// <summary>
        /// Declares index_NAME and index_TIE on top of the XDELETED, TIE2 and TIE3 indexes that
        /// RbIndTurbo.C_PATH_NAMES has, giving five indexes over eight columns.
        /// </summary>
        internal class C_PATH_NAMES : TableParent, IRbCodificators
        {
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

            public string GetWhereByID(Guid id) { return string.Format("ID = '{0}'", id); }
        }
        /// <summary>
        /// Same four columns and single XDELETED index as RbIndTurbo.C_TP. Only IRbCodificators and
        /// GetWhereByID are added.
        /// </summary>
        internal class C_TP : TableParent, IRbCodificators  //RE
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField INFO;

            internal IDatabaseStructureIndex index_XDELETED;

            public string GetWhereByID(Guid id) { return string.Format("ID = '{0}'", id); }
        }

        /// <summary>
        /// access to PATH_LIST
        /// </summary>
        internal class C_PATH_LIST : TableParent, IRbCodificators
        {
            //внутренний идентификатор раздела
            internal IDatabaseStructureField ID;
            //ссылка на папку владельца
            internal IDatabaseStructureField ID_PARENT;
            //флаг удаления раздела
            internal IDatabaseStructureField XDELETED = new DatabaseStructureField("XDELETED", "XDELETED", DbType.Int32, false);
            //код (для доступа)
            internal IDatabaseStructureField CODE;
            //название раздела
            internal IDatabaseStructureField NAME;
            //название раздела не сокращённое
            internal IDatabaseStructureField FULLNAME;
            //тип владельца
            internal IDatabaseStructureField TYPE;
            //шрифт раздела
            internal IDatabaseStructureField FONT = new DatabaseStructureField("FONT", "FONT", DbType.Int32, false);
            //год составления 
            internal IDatabaseStructureField YEAR;
            /// <summary>
            /// The columns and indexes of this class match RbIndTurbo.C_PATH_LIST exactly,
            /// including which fields carry a comment.
            /// </summary>
            internal IDatabaseStructureField REGION = new DatabaseStructureField("REGION", "REGION", DbType.String, false);
            //данные (зашифрованы)
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField COGR;

            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_XDELETED;

            /// <summary>
            /// Selects by ID as the other GetWhereByID methods do.
            /// </summary>
            public string GetWhereByID(Guid id) { return string.Format("ID = '{0}'", id); }
        }
        #endregion
    }

}
