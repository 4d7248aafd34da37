/*
 * Builds four estimate system lists at once: all types plus the price, material and machine
 * subsets, each from its own query. Reload swaps in new list objects, so a caller that kept an
 * earlier list keeps the old data.
 */
using System.Runtime.CompilerServices;

namespace BrisaZo.TypeSystem
{
    public class DbTypeSystemListCache
    {
        public DbTypeSystemList All { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public DbTypeSystemList Prices { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public DbTypeSystemList Materials { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public DbTypeSystemList Machines { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public const int SuaPriceTypeSystem = 4;
        public const int ConstructionTypeSystem = 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbTypeSystemListCache()
        {
            Reload();
        }

        /// <summary>
        /// Runs four database queries, one per constructor; if a later one fails, the properties
        /// assigned before it are already replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload()
        {
            All = new DbTypeSystemList();
            Prices = new DbTypeSystemListForPrice();
            Materials = new DbTypeSystemListForMaterilas();
            Machines = new DbTypeSystemListForMachines();	
        }
    }
}
