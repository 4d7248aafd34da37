/*
 * Keeps only types whose EnableIn contains the same text that DbTypeSystem.Empty carries, then
 * orders them by display order.
 */
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeSystem
{
    public class DbTypeSystemListForPrice : DbTypeSystemList
    {
        protected override string SelectSql => 
            $"{base.SelectSql} " +
            $"WHERE EnableIn LIKE '%ВИС+%' " +
            $"ORDER BY [ОчередностьПоказам]";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystemListForPrice() : base()
        {
        }
    }
}
