/*
 * Narrows the base query to types whose EnableIn contains the given text; its ORDER BY matches the
 * base class's in-memory sort.
 */
using System.Runtime.CompilerServices;
using ArosCommon;

namespace BrisaZo.TypeSystem
{
    public class DbTypeSystemListForMaterilas : DbTypeSystemList
    {
        protected override string SelectSql =>
            $"{base.SelectSql} " +
            "WHERE EnableIn LIKE '%атериалы%' " +
            "ORDER BY [ОчередностьПоказам]";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystemListForMaterilas() : base()
        {
        }
    }
}
