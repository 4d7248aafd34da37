// 016: the takedown coefficients screen's rows (REF_KOEFF of 009's reference structure, made in a
// schema of the test database) through the commands the screen hands its entity control (the screen
// holds a WPF host Mono can't load): a group and two coefficients in it added through the name
// dialog, one renamed, an empty name refused, one deleted, undo and redo.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArosLeader;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Logger;
using VellaTix.Architecture;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class TakedownTreeControlTests
    {
        static List<string> Names(FenroTro.DaData.IConnectionCover cover, string where) => cover.SimpleSelect(
            "SELECT NAME FROM REF_KOEFF WHERE TYPE = @type AND " + where + " ORDER BY NAME",
            new Dictionary<string, object> { { "@type", TakedownTreeControl.TakedownType } }, r => { var names = new List<string>(); while (r.Read()) names.Add((string)r[0]); return names; });

        static string[] Shown(SprView2Control list) => list.sprViewGridView.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();

        [Fact]
        public void TheTakedownScreenAddsEditsRefusesAnEmptyNameDeletesAndUndoes()
        {
            var names = new Queue<string>();
            var showDialog = FirmTreeControl.ShowDialog;
            var held = SQLTools.Connection;
            var dialog = new ImportExportCommandsTests.Dialog();
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg))
            using (var form = new Form())
            {
                cover.Execute("DROP SCHEMA IF EXISTS t016_takedown CASCADE; CREATE SCHEMA t016_takedown; SET search_path TO t016_takedown");
                cover.CreateStructure(RbMainTurbo.PrepareCreation(1));
                cover.NonQuery("INSERT INTO REF_KOEFF (ID, IS_GROUP, NAME, TYPE, XDELETED) VALUES (@id, false, 'Общий', 1, false)",
                    new Dictionary<string, object> { { "id", System.Guid.NewGuid() } });
                SQLTools.Connection = cover;
                FirmTreeControl.ShowDialog = d => { ((VmEditGroupDialog)d).Name = names.Dequeue(); return true; };
                LoggerHelpMethods.Dialoger = dialog;
                try
                {
                    var control = new TakedownTreeControl(new ArosDrag());
                    form.Controls.Add(control);
                    form.Show();

                    names.Enqueue("Кирпичные стены");
                    control.ExecuteCommand(CommandType.AddGroup);
                    names.Enqueue("Разборка кладки");
                    control.ExecuteCommand(CommandType.AddItem);
                    names.Enqueue("Разборка перегородок");
                    control.List.toolStrip.Items[0].PerformClick();
                    Assert.Equal(new[] { "Разборка кладки", "Разборка перегородок" }, Shown(control.List));
                    Assert.Equal(2, cover.SimpleSelect("SELECT COUNT(*) FROM REF_KOEFF k JOIN REF_KOEFF g ON g.ID = k.ID_PARENT AND g.NAME = 'Кирпичные стены'"
                        + " WHERE NOT k.IS_GROUP AND NOT k.XDELETED", r => r.Read() ? System.Convert.ToInt32(r[0]) : 0));

                    names.Enqueue("Разборка стен");
                    control.ExecuteCommand(CommandType.Edit);
                    names.Enqueue("  ");
                    control.ExecuteCommand(CommandType.Edit);
                    names.Enqueue("");
                    control.ExecuteCommand(CommandType.AddItem);
                    Assert.Equal(2, dialog.Shown.Count(s => s.Contains("Наименование не может быть пустым.")));
                    Assert.Equal(new[] { "Разборка кладки", "Разборка стен" }, Shown(control.List));

                    control.ExecuteCommand(CommandType.Delete);
                    Assert.Equal(new[] { "Разборка кладки" }, Names(cover, "NOT IS_GROUP AND NOT XDELETED"));
                    control.Undo();
                    Assert.Equal(new[] { "Разборка кладки", "Разборка стен" }, Shown(control.List));
                    control.Undo();
                    Assert.Equal(new[] { "Разборка кладки", "Разборка перегородок" }, Names(cover, "NOT IS_GROUP AND NOT XDELETED"));
                    control.Redo();
                    Assert.Equal(new[] { "Разборка кладки", "Разборка стен" }, Shown(control.List));
                }
                finally
                {
                    FirmTreeControl.ShowDialog = showDialog;
                    SQLTools.Connection = held;
                    LoggerHelpMethods.Dialoger = null;
                    cover.Execute("DROP SCHEMA t016_takedown CASCADE");
                }
            }
        }
    }
}
