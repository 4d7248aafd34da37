/*
 * Names the database views. The _OLD_2 constants resolve to the unsuffixed view names and the _2
 * constants to names ending in _2, so code can refer to both sets at once.
 */
namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
        /// <summary>
        /// Идентификаторы представлений
        /// </summary>
        internal abstract class Views
		{
			internal const string V_GOGR = "V_COGR_";
			
			internal const string V_LI_TREE_ENDING_REGION = "V_LI_TREE_ENDING_REGION";
			
			internal const string V_LI_TREE_INDEX_REGION_OLD_2 = "V_LI_TREE_INDEX_REGION";
			internal const string V_LI_TREE_INDEX_DATE_OLD_2 = "V_LI_TREE_INDEX_DATE";
			internal const string V_LI_TREE_INDEX_SCHEME_OLD_2 = "V_LI_TREE_INDEX_SCHEME";
			internal const string V_LI_TREE_INDEX_REGION_2 = "V_LI_TREE_INDEX_REGION_2";
			internal const string V_LI_TREE_INDEX_DATE_2 = "V_LI_TREE_INDEX_DATE_2";
			internal const string V_LI_TREE_INDEX_SCHEME_2 = "V_LI_TREE_INDEX_SCHEME_2";
		}
	}
}
