// 016: the codificator editor's dialog lists each field's codificator table with the current id
// chosen, and OK gives the ids chosen by the fields' labels (Windows Forms, under Xvfb).
using System;
using System.Windows.Forms;
using ArosLeader.View.Reference;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Opens the codificator editor form over a pref_unit table in schema t016_cod and checks that
    /// OK reports the id chosen in each field's combo box. SQLTools.Connection is set to the cover
    /// so the form's lists read this table, and the xUnit collection keeps other tests that share
    /// that static setting from running alongside.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class CodificatorEditorTests
    {
        [Fact]
        public void OkGivesTheChosenIdOfEachField()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test"))
            {
                cover.Execute("DROP SCHEMA IF EXISTS t016_cod CASCADE; CREATE SCHEMA t016_cod; SET search_path TO t016_cod;" +
                    $"CREATE TABLE pref_unit (id uuid, name text); INSERT INTO pref_unit VALUES ('{a}', 'шт.'), ('{b}', 'м')");
                SQLTools.Connection = cover;
                var result = new CodificatorEditorResult();
                // The first field starts with id a and the second with null; the second combo box
                // is then found by its label and set to b before OK is clicked.
                using (Form form = CodificatorEditor.EditorForm("Префиксы", result,
                    ("Полное имя", null, a, "Pref_Unit", "Name", "Единица"), ("Краткое имя", null, null, "Pref_Unit", "Name", "Единица")))
                {
                    form.Show();
                    ((ComboBox)form.Controls.Find("Краткое имя", true)[0]).SelectedValue = b;
                    ((Button)form.AcceptButton).PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // The untouched field keeps its starting id a, and the changed one reports b.
                    Assert.Equal(a, result.GetValue(null, "Полное имя"));
                    Assert.Equal(b, result.GetValue(null, "Краткое имя"));
                }
            }
        }
    }
}
