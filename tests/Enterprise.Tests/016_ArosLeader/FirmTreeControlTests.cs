// 016: the customers screen's organisations (REF_FIRM of the program's database, PostgreSQL on
// localhost) through the commands the screen hands its entity control (the screen itself holds a
// WPF host Mono can't load): a group added through the group dialog, an organisation added in it
// through the organisation dialog and edited, a cancelled dialog that writes nothing, a delete undone.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.SprTreeView.Dialogs.Text;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Shares the collection with the other classes that replace SQLTools.Connection, so xUnit
    /// never runs them at the same time.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class FirmTreeControlTests
    {
        [Fact]
        public void TheCustomersScreenAddsAGroupAndAnOrganisationInItEditsDeletesAndUndoesIt()
        {
            // Each dialog the screen shows dequeues and runs the next answer, so the enqueues must
            // follow the order of the commands. A dialog with no answer queued throws on the empty
            // queue.
            var answers = new Queue<Func<object, bool>>();
            var showDialog = FirmTreeControl.ShowDialog;
            var connection = SQLTools.Connection;
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test"))
            using (var form = new Form())
            {
                // The test creates only the REF_FIRM table it needs, in its own schema, instead of
                // the full structure.
                cover.Execute("DROP SCHEMA IF EXISTS t016_firm CASCADE; CREATE SCHEMA t016_firm; SET search_path TO t016_firm;" +
                    "CREATE TABLE REF_FIRM (ID uuid, ID_PARENT uuid, IS_GROUP boolean, NAME text, ShortName text, INN text, KPP text," +
                    " OGRN text, OKPO text, BANK text, ADDRESS text, CurrentAdress text, AdressTheSame boolean, PHONE text," +
                    " CONTACT_FACE text, AllDetails text, AdditionalData text, SignatureLastName text, SignaturePosition text," +
                    " LEADER text, JOB text, CAUSE text, COMMENT text, TYPE int, XDELETED boolean)");
                SQLTools.Connection = cover;
                // Every group or organisation dialog is answered from the queue instead of being
                // shown.
                FirmTreeControl.ShowDialog = d => answers.Dequeue()(d);
                try
                {
                    var control = new FirmTreeControl(isCustomer: true);
                    form.Controls.Add(control);
                    form.Show();

                    // The group is named Москва. The organisation added next lands inside it,
                    // which the join on ID_PARENT below checks.
                    answers.Enqueue(d => { ((VmEditGroupDialog)d).Name = "Москва"; return true; });
                    control.ExecuteCommand(CommandType.AddGroup);
                    answers.Enqueue(d =>
                    {
                        var firm = (VmEditItemDialog)d;
                        firm.Name = "Ромашка";
                        firm.FullName = "ООО «Ромашка»";
                        firm.Inn = "7701234567";
                        firm.RegisteredAdress = "Москва, ул. Ленина, 1";
                        // Marking the current address as the same is what makes ValidCurrentAdress
                        // return the registered address when the record is edited.
                        firm.IsCurrentAdressSame = true;
                        return true;
                    });
                    control.ExecuteCommand(CommandType.AddItem);
                    answers.Enqueue(d =>
                    {
                        var firm = (VmEditItemDialog)d;
                        Assert.True(firm.IsEdit);
                        Assert.Equal("Москва, ул. Ленина, 1", firm.ValidCurrentAdress);
                        firm.Kpp = "770101001";
                        return true;
                    });
                    control.ExecuteCommand(CommandType.Edit);
                    // Answering false cancels the dialog. COUNT(*) OVER () = 1 below shows that no
                    // Лютик row was written.
                    answers.Enqueue(d => { ((VmEditItemDialog)d).Name = "Лютик"; return false; });
                    control.ExecuteCommand(CommandType.AddItem);

                    // One joined row is expected: Москва is the group, Ромашка's names, INN and
                    // KPP, the address flag, and a total of 1 organisation.
                    Assert.Equal("Москва|ООО «Ромашка»|Ромашка|7701234567|770101001|True|1", cover.SimpleSelect(
                        "SELECT g.NAME, f.NAME, f.ShortName, f.INN, f.KPP, f.AdressTheSame, COUNT(*) OVER () FROM REF_FIRM f" +
                        " JOIN REF_FIRM g ON g.ID = f.ID_PARENT AND g.IS_GROUP AND g.TYPE = 1 WHERE NOT f.IS_GROUP AND f.TYPE = 1",
                        r => r.Read() ? string.Join("|", r[0], r[1], r[2], r[3], r[4], r[5], r[6]) : null));

                    // Delete only sets XDELETED, so the row is still there to be read, and Undo
                    // clears the flag again.
                    control.ExecuteCommand(CommandType.Delete);
                    Func<object> deleted = () => cover.SimpleSelect("SELECT XDELETED FROM REF_FIRM WHERE NOT IS_GROUP AND TYPE = 1", r => r.Read() ? r[0] : null);
                    Assert.Equal(true, deleted());
                    control.Undo();
                    Assert.Equal(false, deleted());
                }
                finally
                {
                    FirmTreeControl.ShowDialog = showDialog;
                    // Restores the shared connection even when an assertion fails.
                    SQLTools.Connection = connection;
                }
            }
        }
    }
}
