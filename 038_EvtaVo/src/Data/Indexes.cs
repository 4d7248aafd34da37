/*
 * Names every index the code refers to, one constant per index, grouped by table. Each constant
 * name is a table name, a triple underscore, then the indexed column or role, as in
 * R_PATH___PARENT, and the value is the index's own name. Most values start with I_ and end with a
 * shortened column part, but the suffix often differs from the constant name, so a value cannot be
 * rebuilt from its constant. Parallel tables, such as the path families, the link tables and the
 * _OLD and _2 sets, carry index sets that line up one for one.
 */
namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
        /// <summary>
        /// Идентификаторы индексов
        /// </summary>
        internal abstract class Indexes
		{
            internal const string AGREEMENT___ID_PARENT = "I_AGREEMENT_ID_PARENT";
            internal const string AGREEMENT___FNAME = "I_AGREEMENT_FNAME";
            internal const string AGREEMENT___NOMER = "I_AGREEMENT_NOMER";
            internal const string AGREEMENT___IS_GROUP = "I_AGREEMENT_IS_GROUP";
            internal const string AGREEMENT___NAME = "I_AGREEMENT_NAME";
            internal const string AGREEMENT___XDELETED = "I_AGREEMENT_XDELETED";
            /// <summary>
            /// AGREEMENT_CALC___ID_DOG resolves to I_AGREEMENT_CALC_DOG, dropping ID_ from the
            /// column part. Its key in Foreign_Keys has the same constant name with the value
            /// AGREEMENT_CALC_DOG.
            /// </summary>
            internal const string AGREEMENT_CALC___ID_DOG = "I_AGREEMENT_CALC_DOG";

            /// <summary>
            /// Each agreement link table has four indexes whose values end in one letter: _S for
            /// ___S, _A for ___AGREEMENT, _U for ___UNIQUE and _X for ___XDELETED. For example,
            /// S_ACT_2_AGREEMENT___UNIQUE resolves to I_S_ACT_2_AGREEMENT_U.
            /// </summary>
            internal const string S_PATH_2_AGREEMENT___S = "I_S_PATH_2_AGREEMENT_S";
            internal const string S_PATH_2_AGREEMENT___AGREEMENT = "I_S_PATH_2_AGREEMENT_A";
            internal const string S_PATH_2_AGREEMENT___UNIQUE = "I_S_PATH_2_AGREEMENT_U";
            internal const string S_PATH_2_AGREEMENT___XDELETED = "I_S_PATH_2_AGREEMENT_X";
            internal const string S_ACT_2_AGREEMENT___S = "I_S_ACT_2_AGREEMENT_S";
            internal const string S_ACT_2_AGREEMENT___AGREEMENT = "I_S_ACT_2_AGREEMENT_A";
            internal const string S_ACT_2_AGREEMENT___UNIQUE = "I_S_ACT_2_AGREEMENT_U";
            internal const string S_ACT_2_AGREEMENT___XDELETED = "I_S_ACT_2_AGREEMENT_X";
            internal const string S_OBJECT_2_AGREEMENT___S = "I_S_OBJECT_2_AGREEMENT_S";
            internal const string S_OBJECT_2_AGREEMENT___AGREEMENT = "I_S_OBJECT_2_AGREEMENT_A";
            internal const string S_OBJECT_2_AGREEMENT___UNIQUE = "I_S_OBJECT_2_AGREEMENT_U";
            internal const string S_OBJECT_2_AGREEMENT___XDELETED = "I_S_OBJECT_2_AGREEMENT_X";
            internal const string S_COMPOSITE_2_AGREEMENT___S = "I_S_COMPOSITE_2_AGREEMENT_S";
            internal const string S_COMPOSITE_2_AGREEMENT___AGREEMENT = "I_S_COMPOSITE_2_AGREEMENT_A";
            internal const string S_COMPOSITE_2_AGREEMENT___UNIQUE = "I_S_COMPOSITE_2_AGREEMENT_U";
            internal const string S_COMPOSITE_2_AGREEMENT___XDELETED = "I_S_COMPOSITE_2_AGREEMENT_X";

            /// <summary>
            /// LI_REF_TYPE is indexed by TYPE and XDELETED only, and LI_ENDING_ITEM below indexes
            /// CODE and CODE_TO separately, plus scheme and XDELETED.
            /// </summary>
            internal const string LI_REF_TYPE___TYPE = "I_LI_REF_TYPE_TYPE";
            internal const string LI_REF_TYPE___XDELETED = "I_LI_REF_TYPE_XDELETED";
            internal const string LI_ENDING_ITEM___CODE = "I_LI_ENDING_ITEM_CODE";
            internal const string LI_ENDING_ITEM___CODE_TO = "I_LI_ENDING_ITEM_CODE_TO";
            internal const string LI_ENDING_ITEM___SCHEME = "I_LI_ENDING_ITEM_SCHEME";
            internal const string LI_ENDING_ITEM___XDELETED = "I_LI_ENDING_ITEM_XDELETED";
            /// <summary>
            /// The _OLD constants name indexes of the unsuffixed LI_INDEX_ tables, and their values
            /// carry no _OLD, so LI_INDEX_CODE___CODE_OLD resolves to I_LI_INDEX_CODE_CODE.
            /// </summary>
            internal const string LI_INDEX_CODE___CODE_OLD = "I_LI_INDEX_CODE_CODE";
            internal const string LI_INDEX_CODE___ITEM_OLD = "I_LI_INDEX_CODE_ITEM";
            internal const string LI_INDEX_CODE___XDELETED_OLD = "I_LI_INDEX_CODE_XDELETED";
            internal const string LI_INDEX_ITEM___DATE_OLD = "I_LI_INDEX_ITEM_DATE";
            internal const string LI_INDEX_ITEM___NAME_OLD = "I_LI_INDEX_ITEM_NAME";
            internal const string LI_INDEX_ITEM___SCHEME_OLD = "I_LI_INDEX_ITEM_SCHEME";
            internal const string LI_INDEX_ITEM___XDELETED_OLD = "I_LI_INDEX_ITEM_XDELETED";
            /// <summary>
            /// LI_ENDING_SCHEME and the old LI_INDEX_SCHEME carry the same four indexes, DEFAULT,
            /// NAME, REGION and XDELETED, and differ only in the table part of the value.
            /// </summary>
            internal const string LI_ENDING_SCHEME___DEFAULT = "I_LI_ENDING_SCHEME_DEFAULT";
            internal const string LI_ENDING_SCHEME___NAME = "I_LI_ENDING_SCHEME_NAME";
            internal const string LI_ENDING_SCHEME___REGION = "I_LI_ENDING_SCHEME_REGION";
            internal const string LI_ENDING_SCHEME___XDELETED = "I_LI_ENDING_SCHEME_XDELETED";
            internal const string LI_INDEX_SCHEME___DEFAULT_OLD = "I_LI_INDEX_SCHEME_DEFAULT";
            internal const string LI_INDEX_SCHEME___NAME_OLD = "I_LI_INDEX_SCHEME_NAME";
            internal const string LI_INDEX_SCHEME___REGION_OLD = "I_LI_INDEX_SCHEME_REGION";
            internal const string LI_INDEX_SCHEME___XDELETED_OLD = "I_LI_INDEX_SCHEME_XDELETED";
            /// <summary>
            /// From here to LI_INDEX_CODE_2 the values drop the I_ prefix, so each value equals its
            /// constant name with the triple underscore cut to one. LI_INDEX_DATE_2___DATE, for
            /// example, resolves to LI_INDEX_DATE_2_DATE.
            /// </summary>
            internal const string LI_INDEX_DATE_2___DATE = "LI_INDEX_DATE_2_DATE";
            internal const string LI_INDEX_DATE_2___REGION = "LI_INDEX_DATE_2_REGION";
            internal const string LI_INDEX_DATE_2___XDELETED = "LI_INDEX_DATE_2_XDELETED";
            internal const string LI_INDEX_DS_2___DATE = "LI_INDEX_DS_2_DATE";
            internal const string LI_INDEX_DS_2___SCHEME = "LI_INDEX_DS_2_SCHEME";
            internal const string LI_INDEX_DS_2___XDELETED = "LI_INDEX_DS_2_XDELETED";
            /// <summary>
            /// LI_INDEX_SCHEME_2 has seven indexes: the old scheme set of DEFAULT, NAME, REGION and
            /// XDELETED, plus DATE, PARENT and SCHEME.
            /// </summary>
            internal const string LI_INDEX_SCHEME_2___DATE = "LI_INDEX_SCHEME_2_DATE";
            internal const string LI_INDEX_SCHEME_2___DEFAULT = "LI_INDEX_SCHEME_2_DEFAULT";
            internal const string LI_INDEX_SCHEME_2___NAME = "LI_INDEX_SCHEME_2_NAME";
            internal const string LI_INDEX_SCHEME_2___PARENT = "LI_INDEX_SCHEME_2_PARENT";
            internal const string LI_INDEX_SCHEME_2___REGION = "LI_INDEX_SCHEME_2_REGION";
            internal const string LI_INDEX_SCHEME_2___SCHEME = "LI_INDEX_SCHEME_2_SCHEME";
            internal const string LI_INDEX_SCHEME_2___XDELETED = "LI_INDEX_SCHEME_2_XDELETED";
            internal const string LI_INDEX_ITEM_2___CODE = "LI_INDEX_ITEM_2_CODE";
            internal const string LI_INDEX_ITEM_2___NAME = "LI_INDEX_ITEM_2_NAME";
            internal const string LI_INDEX_ITEM_2___SCHEME = "LI_INDEX_ITEM_2_SCHEME";
            internal const string LI_INDEX_ITEM_2___XDELETED = "LI_INDEX_ITEM_2_XDELETED";
            /// <summary>
            /// LI_INDEX_CODE_2 indexes CODE and CODE_TO like LI_ENDING_ITEM, with ITEM in the place
            /// of scheme.
            /// </summary>
            internal const string LI_INDEX_CODE_2___CODE = "LI_INDEX_CODE_2_CODE";
            internal const string LI_INDEX_CODE_2___CODE_TO = "LI_INDEX_CODE_2_CODE_TO";
            internal const string LI_INDEX_CODE_2___ITEM = "LI_INDEX_CODE_2_ITEM";
            internal const string LI_INDEX_CODE_2___XDELETED = "LI_INDEX_CODE_2_XDELETED";
            /// <summary>
            /// The LI_TREE values go back to the I_ prefix.
            /// </summary>
            internal const string LI_TREE___XDELETED = "I_LI_TREE_XDELETED";
            internal const string LI_TREE___PARENT = "I_LI_TREE_PARENT";
            internal const string LI_TREE___NAME = "I_LI_TREE_NAME";

            /// <summary>
            /// LOGIN_GROUPS is indexed by name alone, and LOGIN_USERS by group, NICK and WIN.
            /// </summary>
            internal const string LOGIN_GROUPS___NAME = "I_LOGIN_GROUPS_NAME";
            internal const string LOGIN_USERS___GROUP = "I_LOGIN_USERS_GROUP";
            internal const string LOGIN_USERS___NICK = "I_LOGIN_USERS_NICK";
            internal const string LOGIN_USERS___WIN = "I_LOGIN_USERS_WIN";

            /// <summary>
            /// PT_ITEMS is indexed by its list and type, and PT_LIST by name.
            /// </summary>
            internal const string PT_ITEMS___LIST = "I_PT_ITEMS_LIST";
            internal const string PT_ITEMS___TYPE = "I_PT_ITEMS_TYPE";
            internal const string PT_LIST___NAME = "I_PT_LIST_NAME";

            /// <summary>
            /// R_PATH, M_PATH, X_PATH and C_PATH share thirteen indexes, ACTIVE through INFO, in
            /// the same order, and each value is I_, the table, then the column part. FLOOR is the
            /// exception: R_PATH___FLOOR resolves to I_R_PATH_LEVEL.
            /// </summary>
            internal const string R_PATH___ACTIVE = "I_R_PATH_ACTIVE";
            internal const string R_PATH___CODE_FIND = "I_R_PATH_CODE_FIND";
            internal const string R_PATH___CODE_FORMATTED = "I_R_PATH_CODE_FORMATTED";
            internal const string R_PATH___CODE_FORMATTED_PS = "I_R_PATH_CODE_FORMATTED_PS";
            internal const string R_PATH___CODE_SORTED = "I_R_PATH_CODE_SORTED";
            internal const string R_PATH___GROUP = "I_R_PATH_GROUP";
            internal const string R_PATH___PARENT = "I_R_PATH_PARENT";
            internal const string R_PATH___ROOT = "I_R_PATH_ROOT";
            internal const string R_PATH___SCREEN = "I_R_PATH_SCREEN";
            /// <summary>
            /// The ___UNIQUE constants name a role rather than a column, and their values end in
            /// _UNIQUE in every path family.
            /// </summary>
            internal const string R_PATH___UNIQUE = "I_R_PATH_UNIQUE";
            internal const string R_PATH___XDELETED = "I_R_PATH_XDELETED";
            internal const string R_PATH___FLOOR = "I_R_PATH_LEVEL";
            internal const string R_PATH___INFO = "I_R_PATH_INFO";
            /// <summary>
            /// M_PATH repeats R_PATH's thirteen indexes with I_M_PATH_ values, including
            /// I_M_PATH_LEVEL for FLOOR.
            /// </summary>
            internal const string M_PATH___ACTIVE = "I_M_PATH_ACTIVE";
            internal const string M_PATH___CODE_FIND = "I_M_PATH_CODE_FIND";
            internal const string M_PATH___CODE_FORMATTED = "I_M_PATH_CODE_FORMATTED";
            internal const string M_PATH___CODE_FORMATTED_PS = "I_M_PATH_CODE_FORMATTED_PS";
            internal const string M_PATH___CODE_SORTED = "I_M_PATH_CODE_SORTED";
            internal const string M_PATH___GROUP = "I_M_PATH_GROUP";
            internal const string M_PATH___PARENT = "I_M_PATH_PARENT";
            internal const string M_PATH___ROOT = "I_M_PATH_ROOT";
            internal const string M_PATH___SCREEN = "I_M_PATH_SCREEN";
            internal const string M_PATH___UNIQUE = "I_M_PATH_UNIQUE";
            internal const string M_PATH___XDELETED = "I_M_PATH_XDELETED";
            internal const string M_PATH___FLOOR = "I_M_PATH_LEVEL";
            internal const string M_PATH___INFO = "I_M_PATH_INFO";
            /// <summary>
            /// X_PATH repeats the same thirteen with I_X_PATH_ values.
            /// </summary>
            internal const string X_PATH___ACTIVE = "I_X_PATH_ACTIVE";
            internal const string X_PATH___CODE_FIND = "I_X_PATH_CODE_FIND";
            internal const string X_PATH___CODE_FORMATTED = "I_X_PATH_CODE_FORMATTED";
            internal const string X_PATH___CODE_FORMATTED_PS = "I_X_PATH_CODE_FORMATTED_PS";
            internal const string X_PATH___CODE_SORTED = "I_X_PATH_CODE_SORTED";
            internal const string X_PATH___GROUP = "I_X_PATH_GROUP";
            internal const string X_PATH___PARENT = "I_X_PATH_PARENT";
            internal const string X_PATH___ROOT = "I_X_PATH_ROOT";
            internal const string X_PATH___SCREEN = "I_X_PATH_SCREEN";
            internal const string X_PATH___UNIQUE = "I_X_PATH_UNIQUE";
            internal const string X_PATH___XDELETED = "I_X_PATH_XDELETED";
            internal const string X_PATH___FLOOR = "I_X_PATH_LEVEL";
            internal const string X_PATH___INFO = "I_X_PATH_INFO";
            /// <summary>
            /// C_PATH repeats the thirteen and adds INFO_TYPE and WHEN_USED, fifteen in all.
            /// C_PATH_IDS then takes its own parent and root indexes.
            /// </summary>
            internal const string C_PATH___ACTIVE = "I_C_PATH_ACTIVE";
            internal const string C_PATH___CODE_FIND = "I_C_PATH_CODE_FIND";
            internal const string C_PATH___CODE_FORMATTED = "I_C_PATH_CODE_FORMATTED";
            internal const string C_PATH___CODE_FORMATTED_PS = "I_C_PATH_CODE_FORMATTED_PS";
            internal const string C_PATH___CODE_SORTED = "I_C_PATH_CODE_SORTED";
            internal const string C_PATH___GROUP = "I_C_PATH_GROUP";
            internal const string C_PATH___PARENT = "I_C_PATH_PARENT";
            internal const string C_PATH___ROOT = "I_C_PATH_ROOT";
            internal const string C_PATH___SCREEN = "I_C_PATH_SCREEN";
            internal const string C_PATH___UNIQUE = "I_C_PATH_UNIQUE";
            internal const string C_PATH___XDELETED = "I_C_PATH_XDELETED";
            internal const string C_PATH___FLOOR = "I_C_PATH_LEVEL";
            internal const string C_PATH___INFO = "I_C_PATH_INFO";
            internal const string C_PATH___INFO_TYPE = "I_C_PATH_INFO_TYPE";
            internal const string C_PATH___WHEN_USED = "I_C_PATH_WHEN_USED";
            internal const string C_PATH_IDS___PARENT = "I_C_PATH_IDS_PARENT";
            internal const string C_PATH_IDS___ROOT = "I_C_PATH_IDS_ROOT";

            /// <summary>
            /// Every path family's _NAMES table gets the same five indexes: NAME, TIE, TIE2, TIE3
            /// and XDELETED. R_MACHINE_NAMES and R_MATERIAL_NAMES below add INFO, which makes six.
            /// </summary>
            internal const string R_PATH_NAMES___NAME = "I_R_PATH_NAMES_NAME";
            internal const string R_PATH_NAMES___TIE = "I_R_PATH_NAMES_TIE";
            internal const string R_PATH_NAMES___TIE2 = "I_R_PATH_NAMES_TIE2";
            internal const string R_PATH_NAMES___TIE3 = "I_R_PATH_NAMES_TIE3";
            internal const string R_PATH_NAMES___XDELETED = "I_R_PATH_NAMES_XDELETED";
            internal const string M_PATH_NAMES___NAME = "I_M_PATH_NAMES_NAME";
            internal const string M_PATH_NAMES___TIE = "I_M_PATH_NAMES_TIE";
            internal const string M_PATH_NAMES___TIE2 = "I_M_PATH_NAMES_TIE2";
            internal const string M_PATH_NAMES___TIE3 = "I_M_PATH_NAMES_TIE3";
            internal const string M_PATH_NAMES___XDELETED = "I_M_PATH_NAMES_XDELETED";
            internal const string X_PATH_NAMES___NAME = "I_X_PATH_NAMES_NAME";
            internal const string X_PATH_NAMES___TIE = "I_X_PATH_NAMES_TIE";
            internal const string X_PATH_NAMES___TIE2 = "I_X_PATH_NAMES_TIE2";
            internal const string X_PATH_NAMES___TIE3 = "I_X_PATH_NAMES_TIE3";
            internal const string X_PATH_NAMES___XDELETED = "I_X_PATH_NAMES_XDELETED";
            internal const string C_PATH_NAMES___NAME = "I_C_PATH_NAMES_NAME";
            internal const string C_PATH_NAMES___TIE = "I_C_PATH_NAMES_TIE";
            internal const string C_PATH_NAMES___TIE2 = "I_C_PATH_NAMES_TIE2";
            internal const string C_PATH_NAMES___TIE3 = "I_C_PATH_NAMES_TIE3";
            internal const string C_PATH_NAMES___XDELETED = "I_C_PATH_NAMES_XDELETED";

            /// <summary>
            /// The DROPS, JOB, TP and X_ADDI tables each carry only an XDELETED index.
            /// </summary>
            internal const string R_DROPS___XDELETED = "I_R_DROPS_XDELETED";
            internal const string R_JOB___XDELETED = "I_R_JOB_XDELETED";
            internal const string R_TP___XDELETED = "I_R_TP_XDELETED";
            internal const string X_TP___XDELETED = "I_X_TP_XDELETED";
            internal const string X_ADDI___XDELETED = "I_X_ADDI_XDELETED";
            internal const string M_TP___XDELETED = "I_M_TP_XDELETED";
            internal const string C_TP___XDELETED = "I_C_TP_XDELETED";
            /// <summary>
            /// R_KOEFF_R has parent, KOEFF, unique and XDELETED indexes. Foreign_Keys has two keys
            /// for it under the same PARENT and KOEFF constant names.
            /// </summary>
            internal const string R_KOEFF___PARENT = "I_R_KOEFF_PARENT";
            internal const string R_KOEFF___XDELETED = "I_R_KOEFF_XDELETED";
            internal const string R_KOEFF_R___PARENT = "I_R_KOEFF_R_PARENT";
            internal const string R_KOEFF_R___KOEFF = "I_R_KOEFF_R_KOEFF";
            internal const string R_KOEFF_R___UNIQUE = "I_R_KOEFF_R_UNIQUE";
            internal const string R_KOEFF_R___XDELETED = "I_R_KOEFF_R_XDELETED";
            /// <summary>
            /// R_MACHINE and R_MATERIAL each have parent and XDELETED indexes, and each has a
            /// parent key under the same constant name in Foreign_Keys.
            /// </summary>
            internal const string R_MACHINE___PARENT = "I_R_MACHINE_PARENT";
            internal const string R_MACHINE___XDELETED = "I_R_MACHINE_XDELETED";
            internal const string R_MACHINE_NAMES___NAME = "I_R_MACHINE_NAMES_NAME";
            internal const string R_MACHINE_NAMES___TIE = "I_R_MACHINE_NAMES_TIE";
            internal const string R_MACHINE_NAMES___TIE2 = "I_R_MACHINE_NAMES_TIE2";
            internal const string R_MACHINE_NAMES___TIE3 = "I_R_MACHINE_NAMES_TIE3";
            internal const string R_MACHINE_NAMES___INFO = "I_R_MACHINE_NAMES_INFO";
            internal const string R_MACHINE_NAMES___XDELETED = "I_R_MACHINE_NAMES_XDELETED";
            internal const string R_MATERIAL___PARENT = "I_R_MATERIAL_PARENT";
            internal const string R_MATERIAL___XDELETED = "I_R_MATERIAL_XDELETED";
            internal const string R_MATERIAL_NAMES___NAME = "I_R_MATERIAL_NAMES_NAME";
            internal const string R_MATERIAL_NAMES___TIE = "I_R_MATERIAL_NAMES_TIE";
            internal const string R_MATERIAL_NAMES___TIE2 = "I_R_MATERIAL_NAMES_TIE2";
            internal const string R_MATERIAL_NAMES___TIE3 = "I_R_MATERIAL_NAMES_TIE3";
            internal const string R_MATERIAL_NAMES___INFO = "I_R_MATERIAL_NAMES_INFO";
            internal const string R_MATERIAL_NAMES___XDELETED = "I_R_MATERIAL_NAMES_XDELETED";
            /// <summary>
            /// R_ZONE is indexed by CODE, parent and XDELETED.
            /// </summary>
            internal const string R_ZONE___CODE = "I_R_ZONE_CODE";
            internal const string R_ZONE___PARENT = "I_R_ZONE_PARENT";
            internal const string R_ZONE___XDELETED = "I_R_ZONE_XDELETED";

            /// <summary>
            /// RB_DIR has a SCREEN index only, and RB_DIR_NETAPI is indexed by COMPUTER and ID.
            /// </summary>
            internal const string RB_DIR___SCREEN = "I_RB_DIR_SCREEN";
            internal const string RB_DIR_NETAPI___COMPUTER = "I_RB_DIR_NETAPI_COMPUTER";
            internal const string RB_DIR_NETAPI___ID = "I_RB_DIR_NETAPI_ID";

            /// <summary>
            /// REF_DOC, REF_INFORM, REF_INFORM_U, REF_ENDING, REF_FIRM and REF_KOEFF share parent,
            /// name, SCREEN and XDELETED indexes. Each has a fifth index that differs: TYPE for
            /// REF_DOC, REF_FIRM and REF_KOEFF, FRESH for the two inform tables, and NPP for
            /// REF_ENDING.
            /// </summary>
            internal const string REF_DOC___NAME = "I_REF_DOC_NAME";
            internal const string REF_DOC___PARENT = "I_REF_DOC_PARENT";
            internal const string REF_DOC___SCREEN = "I_REF_DOC_SCREEN";
            internal const string REF_DOC___TYPE = "I_REF_DOC_TYPE";
            internal const string REF_DOC___XDELETED = "I_REF_DOC_XDELETED";
            internal const string REF_INFORM___NAME = "I_REF_INFORM_NAME";
            internal const string REF_INFORM___PARENT = "I_REF_INFORM_PARENT";
            internal const string REF_INFORM___SCREEN = "I_REF_INFORM_SCREEN";
            /// <summary>
            /// The ___FRESH constants resolve to values ending in _INFORM, so the names stored for
            /// them are I_REF_INFORM_INFORM and I_REF_INFORM_U_INFORM.
            /// </summary>
            internal const string REF_INFORM___FRESH = "I_REF_INFORM_INFORM";
            internal const string REF_INFORM___XDELETED = "I_REF_INFORM_XDELETED";
            /// <summary>
            /// REF_INFORM_U is the constant prefix used here for the REF_INFORM_USER table.
            /// </summary>
            internal const string REF_INFORM_U___NAME = "I_REF_INFORM_U_NAME";
            internal const string REF_INFORM_U___PARENT = "I_REF_INFORM_U_PARENT";
            internal const string REF_INFORM_U___SCREEN = "I_REF_INFORM_U_SCREEN";
            internal const string REF_INFORM_U___FRESH = "I_REF_INFORM_U_INFORM";
            internal const string REF_INFORM_U___XDELETED = "I_REF_INFORM_U_XDELETED";
            internal const string REF_ENDING___NAME = "I_REF_ENDING_NAME";
            internal const string REF_ENDING___PARENT = "I_REF_ENDING_PARENT";
            internal const string REF_ENDING___SCREEN = "I_REF_ENDING_SCREEN";
            internal const string REF_ENDING___NPP = "I_REF_ENDING_NPP";
            internal const string REF_ENDING___XDELETED = "I_REF_ENDING_XDELETED";
            internal const string REF_FIRM___NAME = "I_REF_FIRM_NAME";
            internal const string REF_FIRM___PARENT = "I_REF_FIRM_PARENT";
            internal const string REF_FIRM___SCREEN = "I_REF_FIRM_SCREEN";
            internal const string REF_FIRM___TYPE = "I_REF_FIRM_TYPE";
            internal const string REF_FIRM___XDELETED = "I_REF_FIRM_XDELETED";
            /// <summary>
            /// REF_KIND, REF_REGION and REF_STAFF are indexed by name and XDELETED only, and
            /// REF_SECTION also indexes TYPE.
            /// </summary>
            internal const string REF_KIND___NAME = "I_REF_KIND_NAME";
            internal const string REF_KIND___XDELETED = "I_REF_KIND_XDELETED";
            internal const string REF_KOEFF___NAME = "I_REF_KOEFF_NAME";
            internal const string REF_KOEFF___PARENT = "I_REF_KOEFF_PARENT";
            internal const string REF_KOEFF___SCREEN = "I_REF_KOEFF_SCREEN";
            internal const string REF_KOEFF___TYPE = "I_REF_KOEFF_TYPE";
            internal const string REF_KOEFF___XDELETED = "I_REF_KOEFF_XDELETED";
            internal const string REF_REGION___NAME = "I_REF_REGION_NAME";
            internal const string REF_REGION___XDELETED = "I_REF_REGION_XDELETED";
            internal const string REF_SECTION___NAME = "I_REF_SECTION_NAME";
            internal const string REF_SECTION___TYPE = "I_REF_SECTION_TYPE";
            internal const string REF_SECTION___XDELETED = "I_REF_SECTION_XDELETED";
            internal const string REF_STAFF___NAME = "I_REF_STAFF_NAME";
            internal const string REF_STAFF___XDELETED = "I_REF_STAFF_XDELETED";
            /// <summary>
            /// REF_TYPE has two TYPE indexes, I_REF_TYPE_TYPE and I_REF_TYPE_TYPE_U, which differ
            /// only by the _U suffix.
            /// </summary>
            internal const string REF_TYPE___TYPE = "I_REF_TYPE_TYPE";
            internal const string REF_TYPE___TYPE_U = "I_REF_TYPE_TYPE_U";
            internal const string REF_TYPE___XDELETED = "I_REF_TYPE_XDELETED";
            internal const string REF_TYPE___SYSTEM = "I_REF_TYPE_SYSTEM";
            /// <summary>
            /// REF_TYPE_SYSTEM values shorten the table part to REF_TYPE_SYS, for example
            /// I_REF_TYPE_SYS_GRADE.
            /// </summary>
            internal const string REF_TYPE_SYSTEM___TYPE = "I_REF_TYPE_SYS_TYPE";
            internal const string REF_TYPE_SYSTEM___GRADE = "I_REF_TYPE_SYS_GRADE";
            internal const string REF_TYPE_SYSTEM___SCREEN = "I_REF_TYPE_SYS_SCREEN";
            internal const string REF_TYPE_SYSTEM___SYSTEM = "I_REF_TYPE_SYS_SYSTEM";
            internal const string REF_TYPE_SYSTEM___XDELETED = "I_REF_TYPE_SYS_XDELETED";

            /// <summary>
            /// S_ACT has the same ID_S, LABEL, S_DATE, NAME and XDELETED indexes as S_COMPOSITE,
            /// S_OBJECT and S_PATH, but no IS_GROUP index.
            /// </summary>
            internal const string S_ACT___ID_S = "I_S_ACT_ID_S";
            internal const string S_ACT___LABEL = "I_S_ACT_LABEL";
            internal const string S_ACT___S_DATE = "I_S_ACT_S_DATE";
            internal const string S_ACT___NAME = "I_S_ACT_NAME";
            internal const string S_ACT___XDELETED = "I_S_ACT_XDELETED";
            /// <summary>
            /// S_ACT_RECORD___RECORD resolves to I_S_ACT_RECORD, with no column part, so its value
            /// is also the start of the other three S_ACT_RECORD index values.
            /// </summary>
            internal const string S_ACT_RECORD___RECORD = "I_S_ACT_RECORD";
            internal const string S_ACT_RECORD___ACT = "I_S_ACT_RECORD_ACT";
            internal const string S_ACT_RECORD___S = "I_S_ACT_RECORD_S";
            internal const string S_ACT_RECORD___UNIQUE = "I_S_ACT_RECORD_UNOQUE";
            internal const string S_COMPOSITE___ID_S = "I_S_COMPOSITE_ID_S";
            internal const string S_COMPOSITE___LABEL = "I_S_COMPOSITE_LABEL";
            internal const string S_COMPOSITE___IS_GROUP = "I_S_COMPOSITE_IS_GROUP";
            internal const string S_COMPOSITE___S_DATE = "I_S_COMPOSITE_S_DATE";
            internal const string S_COMPOSITE___NAME = "I_S_COMPOSITE_NAME";
            internal const string S_COMPOSITE___XDELETED = "I_S_COMPOSITE_XDELETED";
            internal const string S_OBJECT___ID_S = "I_S_OBJECT_ID_S";
            internal const string S_OBJECT___LABEL = "I_S_OBJECT_LABEL";
            internal const string S_OBJECT___IS_GROUP = "I_S_OBJECT_IS_GROUP";
            internal const string S_OBJECT___S_DATE = "I_S_OBJECT_S_DATE";
            internal const string S_OBJECT___NAME = "I_S_OBJECT_NAME";
            internal const string S_OBJECT___XDELETED = "I_S_OBJECT_XDELETED";
            internal const string S_PATH___ID_S = "I_S_PATH_ID_S";
            internal const string S_PATH___LABEL = "I_S_PATH_LABEL";
            internal const string S_PATH___IS_GROUP = "I_S_PATH_IS_GROUP";
            internal const string S_PATH___S_DATE = "I_S_PATH_S_DATE";
            internal const string S_PATH___NAME = "I_S_PATH_NAME";
            internal const string S_PATH___XDELETED = "I_S_PATH_XDELETED";
            /// <summary>
            /// Only S_PATH adds indexes on ID_OBJECT and WHO_UPDATE, which makes eight.
            /// </summary>
            internal const string S_PATH___ID_OBJECT = "I_S_PATH_ID_OBJECT";
            internal const string S_PATH___WHO_UPDATE = "I_S_PATH_WHO_UPDATE";
            /// <summary>
            /// Each of the three ..._2_... link tables has an index on each of its two ids, a
            /// unique index, XDELETED and F1. The id index values end in _C, _O or _P, matching the
            /// COMPOSITE, OBJECT or PATH part of the constant name.
            /// </summary>
            internal const string S_OBJECT_2_COMPOSITE___ID_COMPOSITE = "I_S_OBJECT_2_COMPOSITE_C";
            internal const string S_OBJECT_2_COMPOSITE___ID_OBJECT = "I_S_OBJECT_2_COMPOSITE_O";
            internal const string S_OBJECT_2_COMPOSITE___UNIQUE = "I_S_OBJECT_2_COMPOSITE_UNIQUE";
            internal const string S_OBJECT_2_COMPOSITE___XDELETED = "I_S_OBJECT_2_COMPOSITE_XDELETED";
            internal const string S_OBJECT_2_COMPOSITE___F1 = "I_S_OBJECT_2_COMPOSITE_F1";
            internal const string S_PATH_2_COMPOSITE___ID_COMPOSITE = "I_S_PATH_2_COMPOSITE_C";
            internal const string S_PATH_2_COMPOSITE___ID_PATH = "I_S_PATH_2_COMPOSITE_P";
            internal const string S_PATH_2_COMPOSITE___UNIQUE = "I_S_PATH_2_COMPOSITE_UNIQUE";
            internal const string S_PATH_2_COMPOSITE___XDELETED = "I_S_PATH_2_COMPOSITE_XDELETED";
            internal const string S_PATH_2_COMPOSITE___F1 = "I_S_PATH_2_COMPOSITE_F1";
            internal const string S_PATH_2_OBJECT___ID_OBJECT = "I_S_PATH_2_OBJECT_O";
            internal const string S_PATH_2_OBJECT___ID_PATH = "I_S_PATH_2_OBJECT_P";
            internal const string S_PATH_2_OBJECT___UNIQUE = "I_S_PATH_2_OBJECT_UNIQUE";
            internal const string S_PATH_2_OBJECT___XDELETED = "I_S_PATH_2_OBJECT_XDELETED";
            internal const string S_PATH_2_OBJECT___F1 = "I_S_PATH_2_OBJECT_F1";
            /// <summary>
            /// S_PATH_LOCK is the only lock table with indexes, one each on WHO_MACHINE, WHO_USER
            /// and WHEN_LOCK.
            /// </summary>
            internal const string S_PATH_LOCK___WHO_MACHINE = "I_S_PATH_LOCK_WHO_MACHINE";
            internal const string S_PATH_LOCK___WHO_USER = "I_S_PATH_LOCK_WHO_USER";
            internal const string S_PATH_LOCK___WHEN_LOCK = "I_S_PATH_LOCK_WHEN_LOCK";

            /// <summary>
            /// F_PATH has parent, name and XDELETED indexes.
            /// </summary>
            internal const string F_PATH___PARENT = "I_F_PATH_PARENT";
            internal const string F_PATH___NAME = "I_F_PATH_NAME";
            internal const string F_PATH___XDELETED = "I_F_PATH_XDELETED";

            /// <summary>
            /// The update-history index takes its value from the stored table name UH_PI, not from
            /// the constant name UPDATE_HISTORY.
            /// </summary>
            internal const string UPDATE_HISTORY___UDATE = "I_UH_PI_UDATE";

            /// <summary>
            /// C_PATH_LIST has only XDELETED and parent indexes.
            /// </summary>
            internal const string C_PATH_LIST___XDELETED = "I_C_PATH_LIST_XDELETED";
            internal const string C_PATH_LIST___PARENT = "I_C_PATH_LIST_PARENT";
        }
	}
}
