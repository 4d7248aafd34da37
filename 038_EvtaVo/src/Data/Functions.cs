/*
 * Holds the single function name, written with its dbo schema prefix so that callers can use it
 * without adding a schema.
 */
namespace EvtaVo.Data
{
	public abstract partial class DatabaseContent
	{
        /// <summary>
        /// Идентификаторы функций
        /// </summary>
        internal abstract class Functions
		{
			internal const string XAROS_FUNC_BASE2DEC = "dbo.XAROS_FUNC_BASE2DEC";			
		}
	}

}
