/*
 * Keeps the table and column names as string constants in two nested classes, Tables and Fields,
 * of the partial DatabaseContent class, whose other parts add views, functions, indexes, foreign
 * keys, versions and fixed values. Those other constants are named by joining a table or column
 * name from here with a triple underscore, as in R_PATH___XDELETED, so a name here is the key to
 * finding its indexes and keys. Every member is a const string, so the compiler copies the literal
 * into each caller; changing a value changes what callers refer to, but it does not change any
 * object in the database. No state is shared and no call order applies.
 */
namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
		internal static void ArosInitialize()
		{
		}

		internal static void ArosFinalize()
		{
		}

        /// <summary>
        /// Идентификаторы таблиц
        /// </summary>
        public static class Tables
        {
            /// <summary>
            /// AGREEMENT has a parent key, AGREEMENT___PARENT, and indexes on ID_PARENT, FNAME,
            /// NOMER, IS_GROUP, NAME and XDELETED.
            /// </summary>
            internal const string AGREEMENT = "AGREEMENT";
            internal const string AGREEMENT_CALC = "AGREEMENT_CALC";            
            /// <summary>
            /// The four S_..._2_AGREEMENT tables pair S_PATH, S_ACT, S_OBJECT and S_COMPOSITE with
            /// AGREEMENT. Each one gets a key toward each side, an index on each side, a unique
            /// index and an XDELETED index, so the four sets line up one for one.
            /// </summary>
            internal const string S_PATH_2_AGREEMENT = "S_PATH_2_AGREEMENT";
            internal const string S_ACT_2_AGREEMENT = "S_ACT_2_AGREEMENT";
            internal const string S_OBJECT_2_AGREEMENT = "S_OBJECT_2_AGREEMENT";
            internal const string S_COMPOSITE_2_AGREEMENT = "S_COMPOSITE_2_AGREEMENT";
            /// <summary>
            /// ALTER_VERSION exists in a plain form and with the DD_, LI_, PT_, RB_, RM_ and RR_
            /// prefixes. Only the LI_ and RR_ forms also have a _B table.
            /// </summary>
            internal const string ALTER_VERSION = "ALTER_VERSION";
            internal const string DD_ALTER_VERSION = "DD_ALTER_VERSION";
            internal const string LI_ALTER_VERSION = "LI_ALTER_VERSION";
            internal const string LI_ALTER_VERSION_B = "LI_ALTER_VERSION_B";
            internal const string LI_REF_TYPE = "LI_REF_TYPE";
            internal const string LI_ENDING_ITEM = "LI_ENDING_ITEM";
            /// <summary>
            /// The constant name ends in an underscore but the value does not, so code reaches the
            /// LI_ENDING_SCHEME table through LI_ENDING_SCHEME_.
            /// </summary>
            internal const string LI_ENDING_SCHEME_ = "LI_ENDING_SCHEME";
            /// <summary>
            /// The three _OLD constants drop that suffix from their values, so they resolve to
            /// LI_INDEX_CODE, LI_INDEX_ITEM and LI_INDEX_SCHEME. The _2 family below keeps _2 in
            /// each value, and both families have their own index and key constants.
            /// </summary>
            internal const string LI_INDEX_CODE_OLD = "LI_INDEX_CODE";
            internal const string LI_INDEX_ITEM_OLD = "LI_INDEX_ITEM";
            internal const string LI_INDEX_SCHEME_OLD = "LI_INDEX_SCHEME";
            /// <summary>
            /// LI_INDEX_DS_2_ and LI_INDEX_DS_23_ also end in an underscore that their values lack.
            /// </summary>
            internal const string LI_INDEX_DATE_2 = "LI_INDEX_DATE_2";
            internal const string LI_INDEX_DS_2_ = "LI_INDEX_DS_2";
            internal const string LI_INDEX_DS_23_ = "LI_INDEX_DS_23";
            internal const string LI_INDEX_SCHEME_2 = "LI_INDEX_SCHEME_2";
            internal const string LI_INDEX_ITEM_2 = "LI_INDEX_ITEM_2";
            /// <summary>
            /// LI_INDEX_ITEM_2_NAME names a table, yet the index constant LI_INDEX_ITEM_2___NAME
            /// holds the very same string, so one literal serves as both a table name and an index
            /// name.
            /// </summary>
            internal const string LI_INDEX_ITEM_2_NAME = "LI_INDEX_ITEM_2_NAME";
            internal const string LI_INDEX_CODE_2 = "LI_INDEX_CODE_2";
            /// <summary>
            /// HardValues.LiTree holds the row-type codes 10, 20, 30 and 40 kept for this tree. The
            /// table has parent, name and XDELETED indexes and a LI_TREE___PARENT key.
            /// </summary>
            internal const string LI_TREE = "LI_TREE";
            internal const string LOGIN_GROUPS = "LOGIN_GROUPS";
            internal const string LOGIN_USERS = "LOGIN_USERS";
            internal const string PT_ALTER_VERSION = "PT_ALTER_VERSION";
            internal const string PT_DICTIONARY = "PT_DICTIONARY";
            internal const string PT_IDENTIFIERS = "PT_IDENTIFIERS";
            internal const string PT_ITEMS = "PT_ITEMS";
            internal const string PT_LIST = "PT_LIST";
            internal const string PT_WIDTH = "PT_WIDTH";
            /// <summary>
            /// S_COMPOSITE, S_OBJECT and S_PATH are each indexed on ID_S, LABEL, S_DATE, NAME,
            /// XDELETED and IS_GROUP. S_ACT has the same set without IS_GROUP, plus an S_ACT___PATH
            /// key.
            /// </summary>
            internal const string S_ACT = "S_ACT";
            internal const string S_ACT_RECORD = "S_ACT_RECORD";
            internal const string S_COMPOSITE = "S_COMPOSITE";
            /// <summary>
            /// Each lock table is tied to its base through a ___LOCK key. Only S_PATH_LOCK has
            /// indexes, on WHO_MACHINE, WHO_USER and WHEN_LOCK.
            /// </summary>
            internal const string S_COMPOSITE_LOCK = "S_COMPOSITE_LOCK";
            internal const string S_OBJECT = "S_OBJECT";
            internal const string S_OBJECT_2_COMPOSITE = "S_OBJECT_2_COMPOSITE";
            internal const string S_OBJECT_LOCK = "S_OBJECT_LOCK";
            internal const string S_PATH = "S_PATH";
            internal const string S_PATH_2_COMPOSITE = "S_PATH_2_COMPOSITE";
            internal const string S_PATH_2_OBJECT = "S_PATH_2_OBJECT";
            internal const string S_PATH_LOCK = "S_PATH_LOCK";
            /// <summary>
            /// F_PATH stands apart from the R, M, X and C families: it has only a parent key and
            /// parent, name and XDELETED indexes.
            /// </summary>
            internal const string F_PATH = "F_PATH";            
            /// <summary>
            /// R_, M_, X_ and C_ each repeat the PATH, PATH_NAMES and TP trio, with index and key
            /// constants that match name for name across the four prefixes.
            /// </summary>
            internal const string R_PATH = "R_PATH";
            internal const string R_PATH_NAMES = "R_PATH_NAMES";
            internal const string R_TP = "R_TP";
            internal const string M_PATH = "M_PATH";
            internal const string M_PATH_NAMES = "M_PATH_NAMES";
            internal const string M_TP = "M_TP";
            internal const string X_PATH = "X_PATH";
            internal const string X_PATH_NAMES = "X_PATH_NAMES";
            internal const string X_TP = "X_TP";
            internal const string X_ADDI = "X_ADDI";
            /// <summary>
            /// Only the C_ family has C_PATH_IDS, with parent and root indexes and a C_PATH___IDS
            /// key. C_PATH also takes two extra indexes, on INFO_TYPE and WHEN_USED.
            /// </summary>
            internal const string C_PATH = "C_PATH";
            internal const string C_PATH_IDS = "C_PATH_IDS";
            internal const string C_PATH_NAMES = "C_PATH_NAMES";
            internal const string C_TP = "C_TP";
            internal const string R_DROPS = "R_DROPS";
            internal const string R_JOB = "R_JOB";
            internal const string R_KOEFF = "R_KOEFF";
            internal const string R_KOEFF_R = "R_KOEFF_R";
            internal const string R_MACHINE = "R_MACHINE";
            internal const string R_MACHINE_NAMES = "R_MACHINE_NAMES";
            internal const string R_MATERIAL = "R_MATERIAL";
            internal const string R_MATERIAL_NAMES = "R_MATERIAL_NAMES";
            internal const string R_ZONE = "R_ZONE";
            internal const string RB_ALTER_VERSION = "RB_ALTER_VERSION";            
            internal const string RB_DIR = "RB_DIR";
            internal const string RB_DIR_NETAPI = "RB_DIR_NETAPI";
            /// <summary>
            /// REF_DOC, REF_ENDING, REF_FIRM, REF_INFORM and REF_KOEFF share parent, name, SCREEN
            /// and XDELETED indexes and a ___PARENT key. REF_KIND, REF_REGION and REF_STAFF have
            /// only name and XDELETED indexes.
            /// </summary>
            internal const string REF_DOC = "REF_DOC";
            internal const string REF_ENDING = "REF_ENDING";
            internal const string REF_FIRM = "REF_FIRM";
			internal const string REF_INFORM = "REF_INFORM";
			/// <summary>
			/// Index and key constants for this table use the shorter REF_INFORM_U prefix, while
			/// the table constant keeps the full value.
			/// </summary>
			internal const string REF_INFORM_USER = "REF_INFORM_USER";
			internal const string REF_KIND = "REF_KIND";
            internal const string REF_KOEFF = "REF_KOEFF";
            internal const string REF_REGION = "REF_REGION";
            internal const string REF_SECTION = "REF_SECTION";
            internal const string REF_STAFF = "REF_STAFF";
			internal const string REF_TYPE = "REF_TYPE";
			internal const string REF_TYPE_SYSTEM = "REF_TYPE_SYSTEM";
            internal const string RM_ALTER_VERSION = "RM_ALTER_VERSION";
            internal const string RR_ALTER_VERSION = "RR_ALTER_VERSION";
            internal const string RR_ALTER_VERSION_B = "RR_ALTER_VERSION_B";
            internal const string RR_ATTR = "RR_ATTR";
            internal const string TMP_NAME = "TMP_NAME";
            /// <summary>
            /// The constant name and its value differ: UPDATE_HISTORY resolves to UH_PI, and its
            /// date index is I_UH_PI_UDATE, so UH_PI is the stored name to look for.
            /// </summary>
            internal const string UPDATE_HISTORY = "UH_PI";
            /// <summary>
            /// The related function constant Functions.XAROS_FUNC_BASE2DEC carries a dbo. prefix,
            /// but this table value carries none.
            /// </summary>
            internal const string XAROS_NUMS4BASE2DEC = "XAROS_NUMS4BASE2DEC";

            /// <summary>
            /// The _LIST names are tables separate from their bases. Only C_PATH_LIST has index
            /// constants, on XDELETED and parent.
            /// </summary>
            internal const string C_PATH_LIST = "C_PATH_LIST";
            internal const string LI_ALTER_VERSION_LIST = "LI_ALTER_VERSION_LIST";
            internal const string LI_ALTER_VERSION_B_LIST = "LI_ALTER_VERSION_B_LIST";
            internal const string REF_REGION_LIST = "REF_REGION_LIST";            

            internal const string PATTERNS = "PATTERNS";
            /// <summary>
            /// Estimate and ActBlob keep mixed case in their values, unlike the upper-case table
            /// values around them. Versions also has an int named Estimate, which is a different
            /// constant.
            /// </summary>
            internal const string Estimate = "Estimate";
            internal const string ActBlob = "ActBlob";
        }

        /// <summary>
        /// Идентификаторы столбцов таблиц
        /// </summary>
        internal abstract class Fields
        {
            /// <summary>
            /// CAN_USER_CHANGE is declared public, but Fields is internal, so code can reach it
            /// only where it can also reach the other internal members.
            /// </summary>
            public const string CAN_USER_CHANGE = "CAN_USER_CHANGE";
            internal const string ACTIVE_STATE = "ACTIVE_STATE";
            internal const string ADDI = "ADDI";
            internal const string ADDRESS = "ADDRESS";
            internal const string ADDRESSSTROIKA = "ADDRESSSTROIKA";
            internal const string BANK = "BANK";
            internal const string BASIC_MATERIAL = "BASIC_MATERIAL";
            /// <summary>
            /// BY_PRICE columns come in plain, ENDINGS and VAT forms, each with the suffixes C, A,
            /// E, O and U, fifteen names in all. The BY_SECTION group below has the same three
            /// forms but only C, A, E and O, twelve names, so a loop over the five price suffixes
            /// does not carry over unchanged.
            /// </summary>
            internal const string BY_PRICE_C = "BY_PRICE_C";
            internal const string BY_PRICE_A = "BY_PRICE_A";
            internal const string BY_PRICE_E = "BY_PRICE_E";
            internal const string BY_PRICE_O = "BY_PRICE_O";
            internal const string BY_PRICE_U = "BY_PRICE_U";
            internal const string BY_PRICE_ENDINGS_C = "BY_PRICE_ENDINGS_C";
            internal const string BY_PRICE_ENDINGS_A = "BY_PRICE_ENDINGS_A";
            internal const string BY_PRICE_ENDINGS_E = "BY_PRICE_ENDINGS_E";
            internal const string BY_PRICE_ENDINGS_O = "BY_PRICE_ENDINGS_O";
            internal const string BY_PRICE_ENDINGS_U = "BY_PRICE_ENDINGS_U";
            internal const string BY_PRICE_VAT_C = "BY_PRICE_VAT_C";
            internal const string BY_PRICE_VAT_A = "BY_PRICE_VAT_A";
            internal const string BY_PRICE_VAT_E = "BY_PRICE_VAT_E";
            internal const string BY_PRICE_VAT_O = "BY_PRICE_VAT_O";
            internal const string BY_PRICE_VAT_U = "BY_PRICE_VAT_U";
            internal const string BY_SECTION_C = "BY_SECTION_C";
            internal const string BY_SECTION_A = "BY_SECTION_A";
            internal const string BY_SECTION_E = "BY_SECTION_E";
            internal const string BY_SECTION_O = "BY_SECTION_O";
            internal const string BY_SECTION_ENDINGS_C = "BY_SECTION_ENDINGS_C";
            internal const string BY_SECTION_ENDINGS_A = "BY_SECTION_ENDINGS_A";
            internal const string BY_SECTION_ENDINGS_E = "BY_SECTION_ENDINGS_E";
            internal const string BY_SECTION_ENDINGS_O = "BY_SECTION_ENDINGS_O";
            internal const string BY_SECTION_VAT_C = "BY_SECTION_VAT_C";
            internal const string BY_SECTION_VAT_A = "BY_SECTION_VAT_A";
            internal const string BY_SECTION_VAT_E = "BY_SECTION_VAT_E";
            internal const string BY_SECTION_VAT_O = "BY_SECTION_VAT_O";
            internal const string CAUSE = "CAUSE";
            internal const string CNAME = "CNAME";
            internal const string NOTECONTENT = "NOTECONTENT";
            internal const string TEMPLENAME = "TEMPLENAME";
            /// <summary>
            /// CODE has the siblings CODE2, CODE_UNIQUE, CODE_FORMATTED, CODE_FORMATTED_PS,
            /// CODE_SORTED and CODE_TO. The path tables index the FORMATTED, FORMATTED_PS and
            /// SORTED forms, and LI_ENDING_ITEM and LI_INDEX_CODE_2 index CODE_TO.
            /// </summary>
            internal const string CODE = "CODE";
            internal const string SALT = "SALT";
            internal const string CODE2 = "CODE2";
            internal const string CODE_UNIQUE = "CODE_UNIQUE";
            internal const string CODE_FORMATTED = "CODE_FORMATTED";
            internal const string CODE_FORMATTED_PS = "CODE_FORMATTED_PS";
            internal const string CODE_SORTED = "CODE_SORTED";
            internal const string CODE_TO = "CODE_TO";
            internal const string COGR = "COGR";
            internal const string COMMENT = "COMMENT";
            internal const string COMMON = "COMMON";
            internal const string COMPOSITE_SECTION = "COMPOSITE_SECTION";
            internal const string COMPUTER = "COMPUTER";
            internal const string CONTACT_FACE = "CONTACT_FACE";
            internal const string CONTENT = "CONTENT";
            internal const string COST = "COST";
            internal const string COST_TOTAL = "COST_TOTAL";
            internal const string COST_VAT = "COST_VAT";
            internal const string COST_SALARY = "COST_SALARY";
            internal const string COST_EQUIPMENT = "COST_EQUIPMENT";
            internal const string COST_JOB = "COST_JOB";
            internal const string COVER = "COVER";
            /// <summary>
            /// DATA, DATABEGIN, DATACREATE and DATAEND have no underscore, while DATA_M, DATA_X,
            /// their _B forms and DATA_SUA do. DATE_BEGIN and DATE_END below differ from DATABEGIN
            /// and DATAEND, so a lookup by string has to match the exact spelling.
            /// </summary>
            internal const string DATA = "DATA";
            internal const string DATABEGIN = "DATABEGIN";
            internal const string DATACREATE = "DATACREATE";
            internal const string DATAEND = "DATAEND";
            internal const string DATA_M = "DATA_M";
            internal const string DATA_M_B = "DATA_M_B";
            internal const string DATA_X = "DATA_X";
            internal const string DATA_X_B = "DATA_X_B";
            internal const string DATA_SUA = "DATA_SUA";
            internal const string DATE_BEGIN = "DATE_BEGIN";
            internal const string DATE_END = "DATE_END";
            internal const string DATE_PUT = "DATE_PUT";
            internal const string DATE_SNIP_WORD = "DATE_SNIP_WORD";
            internal const string DD_RESTE = "DD_RESTE";
            internal const string DESCRIPTION = "DESCRIPTION";
            internal const string DIRECT_COST = "DIRECT_COST";
            internal const string DOCUMENT = "DOCUMENT";
            internal const string DOCUMENT_DATE = "DOCUMEMNT_DATE";
            internal const string ENABLE_IN = "ENABLE_IN";
            internal const string EQUIPMENT = "EQUIPMENT";
            internal const string EXECUTER = "EXECUTER";
            /// <summary>
            /// F1 to F12 are twelve numbered names. F1 is the one that the S_..._2_... link tables
            /// index.
            /// </summary>
            internal const string F1 = "F1";
            internal const string F2 = "F2";
            internal const string F3 = "F3";
            internal const string F4 = "F4";
            internal const string F5 = "F5";
            internal const string F6 = "F6";
            internal const string F7 = "F7";
            internal const string F8 = "F8";
            internal const string F9 = "F9";
            internal const string F10 = "F10";
            internal const string F11 = "F11";
            internal const string F12 = "F12";
            internal const string FIO = "FIO";
            internal const string FLAG = "FLAG";
            /// <summary>
            /// Index constants named ..._PATH___FLOOR resolve to values ending in _LEVEL, so those
            /// index names cannot be built from this column name.
            /// </summary>
            internal const string FLOOR = "FLOOR";
            internal const string FNAME = "FNAME";
            internal const string FONT_BOLD = "FONT_BOLD";
            internal const string IS_CURRENT = "IS_CURRENT";
            internal const string AROSVERSION = "AROSVERSION";
            internal const string CONVERTVERSION = "CONVERTVERSION";
            internal const string FORMULA_TEXT = "FORMULA_TEXT";
            internal const string FORMULA_RESULT_TO = "FORMULA_RESULT_TO";
            internal const string FORMULA_RESULT_LEVEL = "FORMULA_RESULT_LEVEL";
            internal const string FORMULA_RESULT_ACTION = "FORMULA_RESULT_ACTION";
            internal const string FRESH_STATE = "FRESH_STATE";
            internal const string FULLNAME = "FULLNAME";
            internal const string GRADE = "GRADE";
            internal const string HVERSION = "HVERSION";
            /// <summary>
            /// ID stands alone. The ID_ names that follow, and the IDP and IDZ pair, are separate
            /// columns, and index constants such as S_ACT___ID_S and S_PATH___ID_OBJECT are named
            /// after them.
            /// </summary>
            internal const string ID = "ID";
            internal const string ID_ACT = "ID_ACT";
            internal const string ID_ACTIVE = "ID_ACTIVE";
            internal const string ID_AGREEMENT = "ID_AGREEMENT";
            internal const string ID_COMPOSITE = "ID_COMPOSITE";
            internal const string ID_DOG = "ID_DOG";
            internal const string ID_GROUP = "ID_GROUP";
            internal const string ID_KOEFF = "ID_KOEFF";
            internal const string ID_ITEM = "ID_ITEM";
            internal const string ID_LIE = "ID_LIE";
            internal const string ID_LIST = "ID_LIST";
            internal const string ID_OBJECT = "ID_OBJECT";
            internal const string ID_ROOT = "ID_ROOT";
            internal const string ID_RECORD = "ID_RECORD";
            internal const string ID_RESERVE = "ID_RESERVE";
            internal const string ID_S = "ID_S";
            internal const string ID_SCHEME = "ID_SCHEME";
            internal const string ID_SYSTEM = "ID_SYSTEM";
            internal const string ID_TEMPLATE = "ID_TEMPLATE";
            internal const string ID_PARENT = "ID_PARENT";
            internal const string ID_PROCESS = "ID_PROCESS";
            internal const string IDP = "IDP";
            internal const string IDZ = "IDZ";
            internal const string INFO = "INFO";
            internal const string INFO1 = "INFO1";
            internal const string INFO2 = "INFO2";
            internal const string INFO3 = "INFO3";
            internal const string INFO4 = "INFO4";
            internal const string INFO_BEGIN = "INFO_BEGIN";
            internal const string INFO_END = "INFO_END";
            internal const string INFO_TYPE = "INFO_TYPE";
            internal const string IS_DEFAULT = "IS_DEFAULT";
            internal const string IS_GROUP = "IS_GROUP";
            internal const string IS_SCHEME = "IS_SCHEME";
            /// <summary>
            /// JOB has the P and Z variants JOBP and JOBZ. The same pair pattern repeats in IDP and
            /// IDZ, OTVETLIZOP and OTVETLIZOZ, and TELP and TELZ.
            /// </summary>
            internal const string JOB = "JOB";
            internal const string JOBP = "JOBP";
            internal const string JOBZ = "JOBZ";
            internal const string KOEFF = "KOEFF";
            internal const string LABEL = "LABEL";
            internal const string LEADER = "LEADER";
            internal const string LVERSION = "LVERSION";
            internal const string M_JOB = "M_JOB";
            internal const string M_SALARY = "M_SALARY";
            internal const string MACHINE = "MACHINE";
            internal const string MATERIAL = "MATERIAL";
            internal const string NAME = "NAME";
            internal const string NICK = "NICK";
            internal const string NOMER = "NOMER";
            internal const string NPP = "NPP";
            internal const string NPP_FROM = "NPP_FROM";
            internal const string OCE_READY = "OCE_READY";
            internal const string OTVETLIZOP = "OTVETLIZOP";
            internal const string OTVETLIZOZ = "OTVETLIZOZ";
            internal const string PART1 = "PART1";
            internal const string PASS = "PASS";
            internal const string PER = "PER";
            internal const string PHONE = "PHONE";
            /// <summary>
            /// PODRYADCHIK and its four prefixed forms, ISPOL, ENTRY, CAUSE and ADDRESS, mirror the
            /// ZAKAZCHIK set further down name for name.
            /// </summary>
            internal const string PODRYADCHIK = "PODRYADCHIK";
            internal const string ISPOLPODRYADCHIK = "ISPOLPODRYADCHIK";
            internal const string ENTRYPODRYADCHIK = "ENTRYPODRYADCHIK";
            internal const string CAUSEPODRYADCHIK = "CAUSEPODRYADCHIK";
            internal const string ADDRESSPODRYADCHIK = "ADDRESSPODRYADCHIK";
            internal const string POST = "POST";
            internal const string PREFIX = "PREFIX";
            internal const string PRICE = "PRICE";
            internal const string PRICE_BASE = "PRICE_BASE";
            internal const string QUANTITY = "QUANTITY";
            /// <summary>
            /// Fields.R_JOB and Tables.R_JOB both hold R_JOB, like M_JOB beside it. Because they
            /// sit in different nested classes, the class named at the call site is what tells a
            /// column from a table.
            /// </summary>
            internal const string R_JOB = "R_JOB";
            internal const string R_SALARY = "R_SALARY";
            internal const string REALIZE = "REALIZE";
            internal const string REGION = "REGION";
            internal const string S_DATE = "S_DATE";
            internal const string SHORTCUT = "SHORTCUT";
            internal const string SHORTNAME = "SHORTNAME";
            internal const string SIGNED = "SIGNED";
            internal const string STYLE = "STYLE";
            internal const string SUMMA = "SUMMA";
            internal const string SUMMAFOT = "SUMMAFOT";
            internal const string TELP = "TELP";
            internal const string TELZ = "TELZ";
            internal const string TICK = "TICK";
            internal const string TICK1 = "TICK1";
            /// <summary>
            /// TIE, TIE2 and TIE3 are indexed together with NAME and XDELETED in every path
            /// family's _NAMES table and in R_MACHINE_NAMES and R_MATERIAL_NAMES.
            /// </summary>
            internal const string TIE = "TIE";
            internal const string TIE2 = "TIE2";
            internal const string TIE3 = "TIE3";
            internal const string TRANSPORT = "TRANSPORT";
            internal const string TYPE = "TYPE";
            internal const string TYPE_JOB = "TYPE_JOB";
            internal const string TYPE_SYSTEM = "TYPE_SYSTEM";
            internal const string UNIT = "UNIT";
            internal const string UDATE = "UDATE";
            internal const string UID = "UID";
            /// <summary>
            /// The WHEN_ and WHO_ names pair up in the indexes: S_PATH_LOCK indexes WHO_MACHINE,
            /// WHO_USER and WHEN_LOCK, S_PATH indexes WHO_UPDATE, and C_PATH indexes WHEN_USED.
            /// </summary>
            internal const string WHEN_UPDATE = "WHEN_UPDATE";
            internal const string WHEN_LOCK = "WHEN_LOCK";
            internal const string WHEN_USED = "WHEN_USED";
            internal const string WHO_APPROVED = "WHO_APPROVED";
            internal const string WHO_MACHINE = "WHO_MACHINE";
            internal const string WHO_UPDATE = "WHO_UPDATE";
            internal const string WHO_USER = "WHO_USER";
            internal const string WIN = "WIN";
            internal const string WORK = "WORK";
            internal const string WORKBEGIN = "WORKBEGIN";
            internal const string WORKEND = "WORKEND";
            /// <summary>
            /// XDELETED has the most index constants, one ___XDELETED index on nearly every table.
            /// HardValues.XDeleleted lists the values 1, 2 and 3 under the names Child, XParent and
            /// UParent.
            /// </summary>
            internal const string XDELETED = "XDELETED";
            internal const string XNAME = "XNAME";
            internal const string ZAKAZCHIK = "ZAKAZCHIK";
            internal const string ISPOLZAKAZCHIK = "ISPOLZAKAZCHIK";
            internal const string ENTRYZAKAZCHIK = "ENTRYZAKAZCHIK";
            internal const string CAUSEZAKAZCHIK = "CAUSEZAKAZCHIK";
            internal const string ADDRESSZAKAZCHIK = "ADDRESSZAKAZCHIK";
            internal const string VIEW_CODE = "VIEW_CODE";
            internal const string VIEW_NAME = "VIEW_NAME";
            internal const string VIEW_FULLNAME = "VIEW_FULLNAME";
            internal const string VIEW_TYPE = "VIEW_TYPE";
            internal const string VIEW_FONT = "VIEW_FONT";
            internal const string USERCOUNTER = "USERCOUNTER";
			/// <summary>
			/// VERSION_NUMBER is spelled in full while CHANGE_VERS is cut short, so each string has
			/// to be copied exactly as written.
			/// </summary>
			internal const string YEAR = "YEAR";
			internal const string CHANGE_VERS = "CHANGE_VERS";
			internal const string IS_FIXED = "IS_FIXED";
			internal const string VERSION_NUMBER = "VERSION_NUMBER";
		}
    }
}
