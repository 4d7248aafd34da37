/*
 * The rows of a table as a sequence.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ArosLeader.ViewModel
{
    public static class DataTableExtensions
    {
        public static IEnumerable<DataRow> ToCollection(this DataTable table)
        {
            return table.Rows.Cast<DataRow>();
        }
    }
}
