// Stands in for the missing DaNet25f library: a query on the year database whose result comes back
// as text lines, the column names first, then each row's values (a binary value as its hex digits,
// NULL as null).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaNet25f.Data.SQL
{
    public class DaNet25fTextQuery
    {
        private readonly bool _trimValues;

        /// <param name="trimValues">Trim the blanks around each value.</param>
        public DaNet25fTextQuery(bool trimValues)
        {
            _trimValues = trimValues;
        }

        public IEnumerable<string[]> ExecuteLines(string sql)
        {
            using (DataTable table = YearDbHelper.ExecuteAsTable(sql))
            {
                var lines = new List<string[]> { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() };
                foreach (DataRow row in table.Rows)
                    lines.Add(row.ItemArray.Select(Text).ToArray());
                return lines;
            }
        }

        private string Text(object value)
        {
            if (value == null || value is DBNull)
                return null;
            string text = value is byte[] bytes ? BitConverter.ToString(bytes).Replace("-", "") : Convert.ToString(value);
            return _trimValues ? text.Trim() : text;
        }
    }
}
