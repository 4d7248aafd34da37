// Inserts one row, its values by column, into a table of the codificator's databases.
using System.Collections.Generic;
using System.Linq;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal class Insert : IAction
    {
        private readonly CaltabexTables table;
        private readonly Dictionary<string, object> values;

        public Insert(CaltabexTables _table, Dictionary<string, object> _values)
        {
            table = _table;
            values = _values;
        }

        public void Run(IConnectionCover cover)
        {
            // The list fixes one order for both joins, so the i-th column name and the parameter
            // @vi always come from the same pair.
            List<KeyValuePair<string, object>> row = values.ToList();
            // Table and column names go into the text and only values are parameters, e.g. {code:
            // "A", name: "B"} gives "insert into T (code, name) values (@v0, @v1)" with v0 = "A"
            // and v1 = "B".
            cover.NonQuery("insert into " + table + " (" + string.Join(", ", row.Select(v => v.Key)) + ") values (" + string.Join(", ", row.Select((v, i) => "@v" + i)) + ")",
                row.Select((v, i) => new { v.Value, i }).ToDictionary(v => "v" + v.i, v => v.Value));
        }
    }
}
