// Stands in for the missing DaNet25f library: the items of one reference table held in memory, read
// through the map TMap from {$schema}.Table.
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaNet25f.Data
{
    public class DbSet<TItem, TMap> where TMap : IDbSetMap<TItem>, new()
    {
        private readonly TMap _map = new TMap();

        public DbSet()
        {
            Table = _map.Table;
        }

        public string Table { get; set; }

        public IEnumerable<TItem> Items { get; private set; } = Enumerable.Empty<TItem>();

        public void Load()
        {
            using (DataTable table = SQLTools.Query("SELECT * FROM {$schema}." + Table))
                Items = table.Rows.Cast<DataRow>().Select(_map.Read).ToList();
        }
    }
}
