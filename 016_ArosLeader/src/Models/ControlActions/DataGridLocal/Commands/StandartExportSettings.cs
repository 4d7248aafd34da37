/*
 * What a grid export writes: the grid's parent id, the column headers and the rows.
 */
using System.Collections.Generic;
using System.Data;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public class StandartExportSettings
    {
        public StandartExportSettings(int parentId, List<string> headers, IList<DataRow> rows)
        {
            ParentId = parentId;
            Headers = headers;
            Rows = rows;
        }

        public int ParentId { get; private set; }

        public List<string> Headers { get; private set; }

        public IList<DataRow> Rows { get; private set; }
    }
}
