/*
 * Describes the tables as nested TableParent classes, one per table. Each IDatabaseStructureField
 * field stands for a column and each IDatabaseStructureIndex field for an index. A field without
 * an initializer starts as null. The three static entry points take a database
 * version and build all the tables, the LI_ index tables, or the C_ codificator tables with the
 * version tables. Several tables come in an _OLD layout and a _2
 * layout, and some classes share a name with nested classes in DbIndexByDate or
 * RbCodificatorsTurbo. Those are still distinct types, so editing one leaves the others unchanged.
 */
using System;
using System.Data;
using FenroTro.DaData;

namespace VellaTix.Architecture
{
    internal abstract class RbIndTurbo
    {
        internal static IDatabaseStructure PrepareCreation(int version) => Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbIndTurbo));
        internal static IDatabaseStructure PrepareCreationIndex(int version) => Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbIndTurbo), t => t.Name.StartsWith("LI_"));
        internal static IDatabaseStructure PrepareCreationCodif(int version) => Schemas.StructureBuilder.Build(new DatabaseStructureParent(version), typeof(RbIndTurbo), t => t.Name.StartsWith("C_") || t.Name == "LI_ALTER_VERSION" || t.Name == "LI_ALTER_VERSION_B");

        #region DbStructure
        /// <summary>
        /// index_SCREEN is the only index here and matches no column field by name, so the columns
        /// it covers cannot be read off this class.
        /// </summary>
        internal class RB_DIR : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureField PREFIX;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField USERCOUNTER;
            internal IDatabaseStructureIndex index_SCREEN;
        }
        /// <summary>
        /// Only ID is indexed, so this class declares no index for a lookup by COMPUTER.
        /// </summary>
        internal class RB_DIR_NETAPI : TableParent
        {
            internal IDatabaseStructureField COMPUTER;
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureIndex index_ID;
        }
        /// <summary>
        /// Same two columns as LI_ALTER_VERSION_LIST below and
        /// RbCodificatorsTurbo.LI_ALTER_VERSION. Each is a separate nested type, so code typed
        /// against one cannot take another.
        /// </summary>
        internal class LI_ALTER_VERSION : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }
        /// <summary>
        /// Adds INFO_BEGIN, INFO_END, TICK and COMPUTER to the ID column and declares no index.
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
        /// XNAME sits beside TYPE, and REF_REGION_LIST below also pairs NAME with XNAME.
        /// </summary>
        internal class LI_REF_TYPE : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField TYPE;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField XNAME;
        }
        /// <summary>
        /// Private, so only code inside RbIndTurbo can name this type. ID, XDELETED, ID_PARENT and
        /// NAME are readonly, so only an initializer or a constructor of LI_TREE can assign them;
        /// the other fields stay writable.
        /// </summary>
        private class LI_TREE : TableParent
        {
            //внутренний идентификатор ящика
            internal readonly IDatabaseStructureField ID;

            //флаг удаления папки
            internal readonly IDatabaseStructureField XDELETED;

            //ссылка на папку владельца
            internal readonly IDatabaseStructureField ID_PARENT;

            //название папки
            internal readonly IDatabaseStructureField NAME;

            //название папки сокращённое
            internal IDatabaseStructureField SHORTNAME;

            //файл стиля
            internal IDatabaseStructureField STYLE;

            /// <summary>
            /// COMMON has no comment of its own and, like every column in LI_TREE, no index.
            /// </summary>
            internal IDatabaseStructureField COMMON;

            //руководитель 
            internal IDatabaseStructureField R_SALARY;

            internal IDatabaseStructureField M_SALARY;

            //машины
            internal IDatabaseStructureField MACHINE;

            //материалы
            internal IDatabaseStructureField MATERIAL;

            internal IDatabaseStructureField BASIC_MATERIAL;

            internal IDatabaseStructureField EQUIPMENT;

            internal IDatabaseStructureField TRANSPORT;

            //Раб
            internal IDatabaseStructureField R_JOB;

            //мат
            internal IDatabaseStructureField M_JOB;
        }
        /// <summary>
        /// Holds nineteen column fields plus one grouped member. The index fields that follow cover
        /// only some of those columns.
        /// </summary>
        internal class C_PATH : TableParent //CN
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

            /// <summary>
            /// Held as one member of its own interface type rather than as a column field.
            /// RbCodificatorsTurbo.C_PATH declares the same member.
            /// </summary>
            internal Alvovio2011AcceleratorHelperFields Alvovio2011AcceleratorHelperFields;

            /// <summary>
            /// Indexes are named after ID_PARENT, ID_ACTIVE, ID_ROOT, XDELETED, CODE_UNIQUE,
            /// CODE_FORMATTED and IS_GROUP. CODE_SORTED, CODE_FORMATTED_PS and the other columns
            /// have no index declared here.
            /// </summary>
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_ACTIVE;
            internal IDatabaseStructureIndex index_ROOT;
            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_UNIQUE;
            internal IDatabaseStructureIndex index_CODE_FORMATTED;
            internal IDatabaseStructureIndex index_GROUP;
        }
        /// <summary>
        /// Keeps only the ID, ID_PARENT and ID_ROOT columns of C_PATH, together with its parent and
        /// root indexes.
        /// </summary>
        internal class C_PATH_IDS : TableParent //RC
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField ID_PARENT;
            internal IDatabaseStructureField ID_ROOT;

            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_ROOT;
        }
        /// <summary>
        /// Unlike RbCodificatorsTurbo.C_PATH_NAMES, this class declares no index_NAME or index_TIE.
        /// Only XDELETED, TIE2 and TIE3 are indexed.
        /// </summary>
        internal class C_PATH_NAMES : TableParent //RD
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField TIE;
            internal IDatabaseStructureField FULLNAME;
            internal IDatabaseStructureField TIE2;
            internal IDatabaseStructureField TIE3;

            internal IDatabaseStructureIndex index_XDELETED;
            internal IDatabaseStructureIndex index_TIE2;
            internal IDatabaseStructureIndex index_TIE3;
        }
        /// <summary>
        /// Four columns with one index on XDELETED. The class of the same name in
        /// RbCodificatorsTurbo adds IRbCodificators and GetWhereByID.
        /// </summary>
        internal class C_TP : TableParent //RE
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField INFO;
            internal IDatabaseStructureIndex index_XDELETED;
        }
        /// <summary>
        /// NAME is the only indexed column. LI_CHARGE_SCHEME below declares the same seven columns
        /// and the same index.
        /// </summary>
        internal class LI_ENDING_SCHEME : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField ID_LIE;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureIndex index_NAME;
        }
        /// <summary>
        /// This _OLD scheme layout indexes NAME. LI_INDEX_SCHEME_2 indexes REGION instead and adds
        /// ID_SCHEME and IS_SCHEME.
        /// </summary>
        internal class LI_INDEX_SCHEME_OLD : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureIndex index_NAME;
        }
        /// <summary>
        /// Holds both CODE and CODE_TO. The index field indexCodeTo lacks the index_ prefix the
        /// other index fields use, so a search for that prefix misses it.
        /// </summary>
        internal class LI_ENDING_ITEM : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField CODE_TO;
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureIndex indexCodeTo;
        }		
        /// <summary>
        /// Keeps DATE_BEGIN, DATE_END and DATE_PUT on the item row, indexed by index_DATE.
        /// LI_INDEX_ITEM_2 has none of these and adds CODE.
        /// </summary>
        internal class LI_INDEX_ITEM_OLD : TableParent
        {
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
        /// <summary>
        /// Has a single CODE column; LI_INDEX_CODE_2 adds CODE_TO beside it.
        /// </summary>
        internal class LI_INDEX_CODE_OLD : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_ITEM;
            internal IDatabaseStructureField CODE;
        }
        // Создано 28-4-2008 15:58:23
        internal class LI_INDEX_DATE_2 : TableParent
        {
            /// <summary>
            /// DATE_PUT, held per item in LI_INDEX_ITEM_OLD, sits here beside REGION, under an
            /// index_DATE of the same name as in that layout.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
            internal IDatabaseStructureField XDELETED; //bit
            internal IDatabaseStructureField REGION; //int
            internal IDatabaseStructureField DATE_PUT; //DateTime

            internal IDatabaseStructureIndex index_DATE;
        }
        // Создано 26-12-2007 12:38:22
        internal class LI_INDEX_SCHEME_2 : TableParent
        {
            /// <summary>
            /// Extends the LI_INDEX_SCHEME_OLD column set with ID_SCHEME and IS_SCHEME, and
            /// declares no index on NAME.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
            internal IDatabaseStructureField XDELETED; //bit
            internal IDatabaseStructureField ID_SCHEME; //UniqueIdentifier
            internal IDatabaseStructureField NAME; //varchar
            internal IDatabaseStructureField IS_SCHEME; //bit
            internal IDatabaseStructureField IS_DEFAULT; //bit
            internal IDatabaseStructureField REGION; //int

            internal IDatabaseStructureIndex index_Region;
        }
        // Создано 05-03-2009 14:05:23
        internal class LI_INDEX_DS_2 : TableParent
        {
            /// <summary>
            /// Declares no index, so DATE_PUT here is not indexed, unlike in LI_INDEX_DATE_2.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
            internal IDatabaseStructureField XDELETED; //bit
            internal IDatabaseStructureField DATE_PUT; //DateTime
            internal IDatabaseStructureField ID_SCHEME; //UniqueIdentifier
            internal IDatabaseStructureField ID_RESERVE; //UniqueIdentifier
            internal IDatabaseStructureField ID_LIE; //UniqueIdentifier
        }
        // Создано 05-03-2009 14:05:23
        internal class LI_INDEX_DS_23 : TableParent
        {
            /// <summary>
            /// LI_INDEX_DS_23 declares nothing but an ID column.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
        }
        // Создано 28-11-2008 14:15:53
        internal class LI_INDEX_ITEM_2 : TableParent
        {
            /// <summary>
            /// The six columns match DbIndexByDate.LI_INDEX_ITEM_2 in name and order, but this is a
            /// separate nested type.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
            internal IDatabaseStructureField XDELETED; //bit
            internal IDatabaseStructureField ID_SCHEME; //UniqueIdentifier
            internal IDatabaseStructureField CODE; //varchar
            internal IDatabaseStructureField NAME; //varchar
            internal IDatabaseStructureField DATA; //varchar
        }

        // Создано 28-11-2008 14:15:53
        internal class LI_INDEX_CODE_2 : TableParent
        {
            /// <summary>
            /// Unlike DbIndexByDate.LI_INDEX_CODE_2, this class has no SALT column. CODE and
            /// CODE_TO are both marked UniqueIdentifier, while CODE in LI_INDEX_ITEM_2 is marked
            /// varchar.
            /// </summary>
            internal IDatabaseStructureField ID; //UniqueIdentifier
            internal IDatabaseStructureField XDELETED; //bit
            internal IDatabaseStructureField ID_ITEM; //UniqueIdentifier
            internal IDatabaseStructureField CODE; //UniqueIdentifier
            internal IDatabaseStructureField CODE_TO; //UniqueIdentifier
        }
        /// <summary>
        /// access to C_PATH
        /// </summary>
        internal class C_PATH_LIST : TableParent, IRbCodificators
        {
            //внутренний идентификатор раздела
            internal IDatabaseStructureField ID;
            //ссылка на папку владельца
            internal IDatabaseStructureField ID_PARENT;
            //флаг удаления раздела: 1 или null (028 сравнивает его с 1 и пишет null при возврате)
            internal IDatabaseStructureField XDELETED = new DatabaseStructureField("XDELETED", "XDELETED", DbType.Int32, false);
            //код (для доступа)
            internal IDatabaseStructureField CODE;
            //название раздела
            internal IDatabaseStructureField NAME;
            //название раздела не сокращённое
            internal IDatabaseStructureField FULLNAME;
            //тип владельца
            internal IDatabaseStructureField TYPE;
            //шрифт раздела (стиль шрифта числом)
            internal IDatabaseStructureField FONT = new DatabaseStructureField("FONT", "FONT", DbType.Int32, false);
            //год составления 
            internal IDatabaseStructureField YEAR;
            /// <summary>
            /// REGION sits between YEAR and DATA with no index, as it does in the scheme tables; it
            /// holds the region's name (REF_REGION_LIST.NAME).
            /// </summary>
            internal IDatabaseStructureField REGION = new DatabaseStructureField("REGION", "REGION", DbType.String, false);
            //данные (зашифрованы)
            internal IDatabaseStructureField DATA;
            internal IDatabaseStructureField COGR;

            /// <summary>
            /// Only ID_PARENT and XDELETED are indexed, so CODE, NAME and YEAR have no declared
            /// index.
            /// </summary>
            internal IDatabaseStructureIndex index_PARENT;
            internal IDatabaseStructureIndex index_XDELETED;

            /// <summary>
            /// Required by IRbCodificators. It selects the row with that ID.
            /// </summary>
            public string GetWhereByID(Guid id) { return string.Format("ID = '{0}'", id); }
        }
        /// <summary>
        /// Same NAME and XNAME pairing as LI_REF_TYPE, with no TYPE column and no index.
        /// </summary>
        internal class REF_REGION_LIST : TableParent
        {
            internal IDatabaseStructureField ID;
            //null у живого региона
            internal IDatabaseStructureField XDELETED = new DatabaseStructureField("XDELETED", "XDELETED", DbType.Int32, false);
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField XNAME;
        }
        /// <summary>
        /// The parameters of a region's codificator (by region name) as json: the codificator reads
        /// databaseInfo/codificator from it.
        /// </summary>
        internal class C_PARAMS : TableParent
        {
            internal IDatabaseStructureField REGION = new DatabaseStructureField("REGION", "REGION", DbType.String, false);
            internal IDatabaseStructureField PARAMETER = new DatabaseStructureField("PARAMETER", "PARAMETER", DbType.Object, false);
        }
        /// <summary>
        /// Same columns as LI_ALTER_VERSION, under a _LIST name.
        /// </summary>
        internal class LI_ALTER_VERSION_LIST : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO;
        }
        /// <summary>
        /// Same columns as LI_ALTER_VERSION_B, again with no index.
        /// </summary>
        internal class LI_ALTER_VERSION_B_LIST : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField INFO_BEGIN;
            internal IDatabaseStructureField INFO_END;
            internal IDatabaseStructureField TICK;
            internal IDatabaseStructureField COMPUTER;
        }
        /// <summary>
        /// Same ID_ITEM, CODE and CODE_TO columns as LI_INDEX_CODE_2 in this class, without type
        /// markers.
        /// </summary>
        internal class LI_CHARGE_CODE : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_ITEM;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField CODE_TO;
        }
        /// <summary>
        /// Same columns in the same order as LI_INDEX_ITEM_2 in this class.
        /// </summary>
        internal class LI_CHARGE_ITEM : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField ID_SCHEME;
            internal IDatabaseStructureField CODE;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField DATA;
        }
        /// <summary>
        /// Same seven columns and single NAME index as LI_ENDING_SCHEME.
        /// </summary>
        internal class LI_CHARGE_SCHEME : TableParent
        {
            internal IDatabaseStructureField ID;
            internal IDatabaseStructureField XDELETED;
            internal IDatabaseStructureField NAME;
            internal IDatabaseStructureField REGION;
            internal IDatabaseStructureField IS_DEFAULT;
            internal IDatabaseStructureField ID_LIE;
            internal IDatabaseStructureField COMMENT;
            internal IDatabaseStructureIndex index_NAME;
        }
        #endregion
    }

}
