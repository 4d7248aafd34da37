/*
 * What the older codificator editor confirmed: the row chosen in its grid, whose cells are found by
 * column name.
 */
using System.Windows.Forms;

namespace ArosLeader.View.Reference
{
    public class CodificatorEditorOldResult
    {
        public DataGridViewRow SelectedRow { get; set; }

        public int FindIndexColumn(string name)
        {
            return SelectedRow.DataGridView.Columns[name].Index;
        }
    }
}
