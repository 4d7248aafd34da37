// Stands in for the missing CaltabexDatabase library: a material or machine record of a reference tree (tables m_path,
// x_path) with its price entries per project and zone (tables m_path_price, x_path_price, by id_path).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltabexDatabase
{
    public abstract class PathItem
    {
        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Id_Unit { get; set; }

        public List<PathPrice> Prices { get; } = new List<PathPrice>();

        /// <summary>The price entry of the project in the zone (no zone: the entry without one), or null.</summary>
        public PathPrice GetRef_Price_(int projectIndex, int? zone = null) =>
            Prices.FirstOrDefault(p => p.Project == projectIndex && p.Zone == zone);

        internal static T Find<T>(ReferenceConnection connection, string table, string where, params object[] values) where T : PathItem, new()
        {
            var item = connection.Select<T>("SELECT * FROM " + table + " WHERE " + where, values).FirstOrDefault();
            item?.Prices.AddRange(connection.Select<PathPrice>("SELECT * FROM " + table + "_price WHERE id_path = @p0", item.Id));
            return item;
        }
    }
}
