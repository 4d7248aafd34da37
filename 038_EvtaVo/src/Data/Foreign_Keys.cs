/*
 * Names the foreign-key constraints, using the same constant pattern as the index constants:
 * table, triple underscore, then the column or role. The values come in three styles. The
 * agreement keys have no prefix, most others start with FK_, and C_PATH_2___PARENT keeps the
 * triple underscore of its constant name. Many keys share a constant name with an index in
 * Indexes, such as R_KOEFF_R___KOEFF, so the two classes line up by name even though their values
 * differ.
 */
namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
        /// <summary>
        /// Идентификаторы внешних ключей
        /// </summary>
        internal abstract class Foreign_Keys
		{
            /// <summary>
            /// AGREEMENT___PARENT shares its table part with the AGREEMENT___ID_PARENT index
            /// constant, but says PARENT where the index says ID_PARENT.
            /// </summary>
            internal const string AGREEMENT___PARENT = "AGREEMENT_PARENT";
            internal const string AGREEMENT_CALC___ID_DOG = "AGREEMENT_CALC_DOG";

            /// <summary>
            /// Each agreement link table has two keys: this ___AGREEMENT group, with values ending
            /// in _A, and the ___S group below, with values ending in _S. These suffixes match the
            /// _A and _S index suffixes.
            /// </summary>
            internal const string S_PATH_2_AGREEMENT___AGREEMENT = "S_PATH_2_AGREEMENT_A";
            internal const string S_ACT_2_AGREEMENT___AGREEMENT = "S_ACT_2_AGREEMENT_A";
            internal const string S_OBJECT_2_AGREEMENT___AGREEMENT = "S_OBJECT_2_AGREEMENT_A";
            internal const string S_COMPOSITE_2_AGREEMENT___AGREEMENT = "S_COMPOSITE_2_AGREEMENT_A";

            internal const string S_PATH_2_AGREEMENT___S = "S_PATH_2_AGREEMENT_S";
            internal const string S_ACT_2_AGREEMENT___S = "S_ACT_2_AGREEMENT_S";
            internal const string S_OBJECT_2_AGREEMENT___S = "S_OBJECT_2_AGREEMENT_S";
            internal const string S_COMPOSITE_2_AGREEMENT___S = "S_COMPOSITE_2_AGREEMENT_S";

            /// <summary>
            /// The LI_INDEX keys come in _OLD and _2 forms. The _OLD values carry no suffix and the
            /// _2 values end in _2, except LI_INDEX___DS_RESERVE_3 and LI_INDEX___DS_23, whose
            /// values end in _3 and _23.
            /// </summary>
            internal const string LI_TREE___PARENT = "FK_LI_TREE_PARENT";
            internal const string LI_ENDING___SCHEME = "FK_LI_ENDING_SCHEME";
            internal const string LI_INDEX___ITEM_OLD = "FK_LI_INDEX_ITEM";
            internal const string LI_INDEX___SCHEME_OLD = "FK_LI_INDEX_SCHEME";
            internal const string LI_INDEX___ITEM_2 = "FK_LI_INDEX_ITEM_2";
            internal const string LI_INDEX___DATE_2 = "FK_LI_INDEX_DATE_2";
            internal const string LI_INDEX___SCHEME_2 = "FK_LI_INDEX_SCHEME_2";
            internal const string LI_INDEX___SCHEME_PARENT_2 = "FK_LI_INDEX_SCHEME_PARENT_2";                        
            internal const string LI_INDEX___DS_DATE_2 = "FK_LI_INDEX_DS_DATE_2";
            internal const string LI_INDEX___DS_SCHEME_2 = "FK_LI_INDEX_DS_SCHEME_2";
            internal const string LI_INDEX___DS_RESERVE_2 = "FK_LI_INDEX_DS_RESERVE_2";
            internal const string LI_INDEX___DS_RESERVE_3 = "FK_LI_INDEX_DS_RESERVE_3";
            internal const string LI_INDEX___DS_23 = "FK_LI_INDEX_DS_23";

            internal const string LOGIN_USERS___GROUPS = "FK_LOGIN_USERS_GROUPS";

            /// <summary>
            /// Every path family has a ___PARENT key for both its PATH and its TP table, X_ADDI has
            /// one as well, and C_PATH also has C_PATH___IDS.
            /// </summary>
            internal const string R_PATH___PARENT = "FK_R_PATH_PARENT";
            internal const string M_PATH___PARENT = "FK_M_PATH_PARENT";
            internal const string X_PATH___PARENT = "FK_X_PATH_PARENT";
            internal const string C_PATH___PARENT = "FK_C_PATH_PARENT";
            internal const string C_PATH___IDS = "FK_C_PATH_IDS";
            internal const string R_TP___PARENT = "FK_R_TP_PARENT";
            internal const string M_TP___PARENT = "FK_M_TP_PARENT";
            internal const string X_TP___PARENT = "FK_X_TP_PARENT";
            internal const string X_ADDI___PARENT = "FK_X_ADDI_PARENT";
            internal const string C_TP___PARENT = "FK_C_TP_PARENT";
            internal const string R_DROPS___PARENT = "FK_R_DROPS_PARENT";
            internal const string R_JOB___PARENT = "FK_R_JOB_PARENT";
            internal const string R_MACHINE___PARENT = "FK_R_MACHINE_PARENT";
            internal const string R_MATERIAL___PARENT = "FK_R_MATERIAL_PARENT";
            internal const string R_ZONE___PARENT = "FK_R_ZONE_PARENT";
            internal const string R_KOEFF___PARENT = "FK_R_KOEFF_PARENT";
            internal const string R_KOEFF_R___PARENT = "FK_R_KOEFF_R_PARENT";
            internal const string R_KOEFF_R___KOEFF = "FK_R_KOEFF_R_KOEFF";
            internal const string RB_DIR_NETAPI___ID = "FK_RB_DIR_NETAPI_ID";
            internal const string REF_DOC___PARENT = "FK_REF_DOC_PARENT";
            internal const string REF_INFORM___PARENT = "FK_REF_INFORM_PARENT";
            internal const string REF_INFORM_U___PARENT = "FK_REF_INFORM_U_PARENT";
            internal const string REF_ENDING___PARENT = "FK_REF_ENDING_PARENT";
            internal const string REF_FIRM___PARENT = "FK_REF_FIRM_PARENT";
            internal const string REF_KOEFF___PARENT = "FK_REF_KOEFF_PARENT";
            internal const string REF_TYPE___SYSTEM = "FK_REF_TYPE_SYSTEM";
            internal const string REF_SECTION___TYPE = "FK_REF_SECTION_TYPE";
            /// <summary>
            /// The S_ keys are named PARENT, LOCK, PATH and OBJECT. Each of the three link tables
            /// takes one key per linked table, with values ending in _C, _O or _P.
            /// </summary>
            internal const string S_ACT___PATH = "FK_S_ACT_PATH";
            internal const string S_COMPOSITE___PARENT = "FK_S_COMPOSITE_PARENT";
            internal const string S_COMPOSITE___LOCK = "FK_S_COMPOSITE_LOCK";
            internal const string S_OBJECT___PARENT = "FK_S_OBJECT_PARENT";
            internal const string S_OBJECT___LOCK = "FK_S_OBJECT_LOCK";
            internal const string S_PATH___PARENT = "FK_S_PATH_PARENT";
            internal const string S_PATH___OBJECT = "FK_S_PATH_OBJECT";
            internal const string S_PATH___LOCK = "FK_S_PATH_LOCK";
            internal const string S_OBJECT_2_COMPOSITE___COMPOSITE = "FK_S_OBJECT_2_COMPOSITE_C";
            internal const string S_OBJECT_2_COMPOSITE___OBJECT = "FK_S_OBJECT_2_COMPOSITE_O";
            internal const string S_PATH_2_COMPOSITE___COMPOSITE = "FK_S_PATH_2_COMPOSITE_C";
            internal const string S_PATH_2_COMPOSITE___PATH = "FK_S_PATH_2_COMPOSITE_P";
            internal const string S_PATH_2_OBJECT___OBJECT = "FK_S_PATH_2_OBJECT_O";
            internal const string S_PATH_2_OBJECT___PATH = "FK_S_PATH_2_OBJECT_P";
            internal const string F_PATH___PARENT = "FK_F_PATH_PARENT";
            internal const string PT_ITEMS___LIST = "FK_PT_ITEMS_LIST";
            /// <summary>
            /// C_PATH_2___PARENT is the only key whose value repeats its constant name, triple
            /// underscore included, with no FK_ prefix.
            /// </summary>
            internal const string C_PATH_2___PARENT = "C_PATH_2___PARENT";
        }
	}
}
