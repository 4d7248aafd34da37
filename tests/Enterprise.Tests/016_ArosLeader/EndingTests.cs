// 016: a line ending of the reference tree takes its id from the REF_ENDING row it is made from.
using System;
using System.Data;
using ArosLeader.SprTreeView.Dialogs;
using Xunit;

namespace Enterprise.Tests
{
    public class EndingTests
    {
        [Fact]
        public void AnEndingMadeFromARowTakesTheRowsId()
        {
            var table = new DataTable();
            table.Columns.Add("id", typeof(Guid));
            table.Columns.Add("name", typeof(string));
            var id = Guid.NewGuid();

            var ending = new Ending(table.Rows.Add(id, "Накладные расходы"));

            Assert.Equal(id, ending.id);
        }
    }
}
