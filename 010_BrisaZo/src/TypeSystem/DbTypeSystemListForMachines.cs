/*
 * Loads only estimate system types whose EnableIn contains the given text, ordered by display
 * order in SQL and again in memory.
 */
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeSystem
{
	public class DbTypeSystemListForMachines : DbTypeSystemList
	{
		protected override string SelectSql =>
			$"{base.SelectSql} " +
			"WHERE EnableIn LIKE '%матры%' " +
			"ORDER BY [ОчередностьПоказам]";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbTypeSystemListForMachines() : base()
		{ 
		}
	}
}
