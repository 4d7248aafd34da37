// Stands in for the missing CaltabexDatabase library: a material or machine record of a reference tree, read from 009's
// tables M_PATH / X_PATH (RbRegulationsTurbo): a live (not XDELETED) row's ID, CODE, NAME, FULLNAME, its unit kept in
// INFO and its code type in TYPE. The record's price entries are packed in its DATA column, whose layout is not in
// the repository, so none is read: a record has no price entry. The rates of a path are the items under the tree's
// group / division / style (/ specialization) nodes of those codes: an item's unit is the rate's measure, its code the
// rate's code. Made up: the repository names no unit column (INFO is chosen) and no rate table of this layout.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltabexDatabase
{
    public abstract class PathItem
    {
        /// <summary>The columns of a record in 009's tree tables, named as the properties.</summary>
        internal const string Columns = "id, code, name, fullname, info AS id_unit";

        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Id_Unit { get; set; }

        public List<PathPrice> Prices { get; } = new List<PathPrice>();

        /// <summary>The price entry of the project in the zone (no zone: the entry without one), or null.</summary>
        public PathPrice GetRef_Price_(int projectIndex, int? zone = null) =>
            Prices.FirstOrDefault(p => p.Project == projectIndex && p.Zone == zone);

        internal static T Find<T>(ReferenceConnection connection, string table, string where, params object[] values) where T : PathItem, new() =>
            connection.Select<T>("SELECT " + Columns + " FROM " + table + " WHERE NOT COALESCE(xdeleted, false) AND " + where, values).FirstOrDefault();

        /// <summary>
        /// The live items of the table under the nodes whose codes are the path's parts (empty parts left out), of the
        /// code type when one is given: each item's unit as the rate and its code, in the tree's order.
        /// </summary>
        internal static List<PathRate> Rates(ReferenceConnection connection, string table, int? codeType, params string[] path)
        {
            var parts = path.Where(p => !string.IsNullOrEmpty(p)).ToList();
            var sql = "SELECT i.info AS rate, i.code FROM " + table + " i";
            var where = " WHERE NOT COALESCE(i.xdeleted, false)";
            var child = "i";
            for (int level = parts.Count - 1; level >= 0; level--)
            {
                sql += " JOIN " + table + " n" + level + " ON " + child + ".id_parent = n" + level + ".id";
                where += " AND n" + level + ".code = @p" + level;
                child = "n" + level;
            }
            var values = parts.Cast<object>().ToList();
            if (codeType != null)
            {
                where += " AND i.type = @p" + values.Count;
                values.Add(codeType.Value);
            }
            return connection.Select<PathRate>(sql + where + " ORDER BY i.code_sorted, i.code", values.ToArray());
        }
    }
}
