// 016: the reference list control (SprView2Control, WinForms under Xvfb) the sections screen shows:
// its rows, the current row kept over a refill, and the toolbar's events (none of the changes on a
// read-only list).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArosLeader;
using ArosLeader.ViewModel;
using Xunit;

namespace Enterprise.Tests
{
    public class SprView2ControlTests
    {
        /// <summary>
        /// Each row is keyed by its id, with the name in the first text cell and "1" in the second.
        /// </summary>
        static KeyValuePair<Guid, string[]> Row(Guid id, string name) => new KeyValuePair<Guid, string[]>(id, new[] { name, "1" });

        [Fact]
        public void TheListShowsItsRowsKeepsTheCurrentOneAndRaisesItsToolbarEvents()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            using (var form = new Form())
            {
                var list = new SprView2Control(new ArosDrag(), "REF_SECTION");
                form.Controls.Add(list);
                form.Show();
                list.Fill(new[] { Row(a, "Земляные работы"), Row(b, "Кровля") });
                // Makes row 1, Кровля, the current row before the refill.
                list.sprViewGridView.CurrentCell = list.sprViewGridView.Rows[1].Cells[1];
                // The refill moves Кровля to index 0 and adds a third row. The asserts show the
                // current row follows the id, not the position.
                list.Fill(new[] { Row(b, "Кровля"), Row(a, "Земляные работы"), Row(Guid.NewGuid(), "Окна") });

                Assert.Equal(3, list.sprViewGridView.Rows.Count);
                Assert.Equal(b, list.SelectedId);
                Assert.Equal("Кровля", list.sprViewGridView.CurrentRow.Cells[1].Value);

                var seen = new List<string>();
                list.Append += (s, e) => seen.Add("append");
                list.Refres += (s, e) => seen.Add("refresh");
                // Item 0 raises Append while the list is writable. After isReadOnly is set, the
                // same click raises nothing, while item 3 still raises Refres. So the expected
                // order is append, then refresh.
                list.toolStrip.Items[0].PerformClick();
                list.isReadOnly = true;
                list.toolStrip.Items[0].PerformClick();
                list.toolStrip.Items[3].PerformClick();
                Assert.Equal(new[] { "append", "refresh" }, seen);
            }
        }
    }
}
