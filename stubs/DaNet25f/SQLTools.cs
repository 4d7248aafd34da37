// Stands in for the missing DaNet25f library: the connection to the program's own database (reference
// tables REF_*, LI_*, INDEXES..., agreements; {$schema} is their schema) and the loading of DbSets
// from its tables.
using System.Data;
using FenroTro.DaData;

namespace DaNet25f.Data
{
    public static class SQLTools
    {
        /// <summary>The open connection to the program's database (a FenroTro.DaData cover, not this namespace's year-database cover).</summary>
        public static FenroTro.DaData.IConnectionCover Connection { get; set; }

        /// <summary>What {$schema} in a query stands for.</summary>
        public static string Schema { get; set; } = "public";

        public static DataTable Query(string sql) => Connection.Query(sql.Replace("{$schema}", Schema));

        /// <summary>Ties the set to the named table, and reloads it from there when it came from another.</summary>
        public static void SyncDbSetTable<TItem, TMap>(DbSet<TItem, TMap> set, string table)
            where TMap : IDbSetMap<TItem>, new()
        {
            if (set.Table == table)
                return;
            set.Table = table;
            set.Load();
        }
    }
}
