/*
 * Loads only types whose EnableIn contains the given text, sorted by display order;
 * DbTypeSystemListCache creates no instance of it.
 */
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeSystem
{
	public class DbTypeSystemListForSections : DbTypeSystemList
	{
		protected override string SelectSql =>
			$"{base.SelectSql} " +
			"WHERE EnableIn LIKE '%разделы%' " +
			"ORDER BY [ОчередностьПоказам]";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbTypeSystemListForSections() : base()
		{
		}
	}
}
