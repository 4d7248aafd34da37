// 016: local estimates on a database that the start alone made (ProgramDatabases.Open): the list's grid
// control adds estimates and a folder through the folder dialog's OK button, opens one and deletes
// another, which no longer opens; the layer takes lines by paste (each of its kind, at the chosen place,
// kept in that order when saved), marks a range, deletes, undoes and saves, and a second start keeps
// them; an undo the database refuses leaves the line deleted and the next edit goes on; 050's model
// changes reach the thread that made the layer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records.Resources;
using ArosLeader;
using ArosLeader.ViewModel;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BelsaTia.ViewModel;
using BriveTix;
using CaltabexDatabase.Postgresql;
using CommonDialogs;
using CommonDialogsInterfaces.Folder;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class LocalEstimateStartTests : IDisposable
    {
        // The database the start made (ProgramDatabases.Open, once), handed back and dropped afterwards.
        private readonly StartedDatabase _start = new StartedDatabase("_le");
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly List<LocalEstimateLayer> _layers = new List<LocalEstimateLayer>();
        private readonly ArosCommon.IMessageDialog _dialoger = Logger.LoggerHelpMethods.Dialoger;
        private readonly List<string> _messages = new List<string>();

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(_context);
            Logger.LoggerHelpMethods.Dialoger = _dialoger;
            _layers.ForEach(layer => layer.Close());
            (LocalEstimateLayer.Clipboard.Items, LocalEstimateLayer.Clipboard.DragId, LocalEstimateLayer.Clipboard.MarkType) = (null, Guid.Empty, 0);
            _start.Dispose();
        }

        private LocalEstimateLayer Open(Guid id)
        {
            var layer = new LocalEstimateLayer(LocalEstimateReader.Read(id), PostgresqlDatabase.ProductionDb);
            _layers.Add(layer);
            return layer;
        }

        private static string Lines(IEnumerable<LayerRow> sections) => string.Join("|", sections.Select(s => ((EstimateSection)s.Model).Name + ":"
            + string.Join(",", s.Lines.Select(l => (EstimateResource)l.Model).Select(r => r.Name + " " + r.Quantity + " " + r.ResourceType))));

        /// <summary>What a copy from another estimate leaves in the buffer: a section of a material and a machine.</summary>
        private static void CopiedSection() => LocalEstimateLayer.Clipboard.Items = new List<ArosCore.Interfaces.Records.IEstimateRecord>
        {
            new EstimateSection { Name = "Земляные работы", Records =
            {
                new EstimateResource { Name = "Песок", Quantity = "10", ResourceType = ResourceType.Material },
                new EstimateResource { Name = "Экскаватор", Quantity = "2", ResourceType = ResourceType.Machinery },
            } },
        };

        private static void Done(LocalEstimateLayer work) => Assert.True(work.UndoRedo.SynchronizeDatabaseCommandList());

        private static void Pick(DataGridView grid, string name) =>
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NAME"].Value == name).Cells["NAME"];

        [Fact]
        public void EstimatesAddedInTheListTakePastedLinesAndKeepThemOverASecondStart()
        {
            var names = new Queue<string>(new[] { "Школа", "Гараж", "Папка" });
            // The name is typed into the program's own dialog, which its OK button confirms.
            var folders = Fakes.Make<IDialogCreatorFolder>((m, a) =>
            {
                var dialog = (Form)typeof(IDialogCreatorFolder).GetMethod(m).Invoke(new DialogCreatorFolder(), a);
                dialog.Shown += (s, e) => { dialog.Controls.OfType<TextBox>().Single().Text = names.Peek(); ((Button)dialog.AcceptButton).PerformClick(); };
                return dialog;
            });
            var opened = new List<LocalEstimateOpenEventArgs>();
            using (var form = new Form())
            {
                var tree = new TreeFormLocalControlNew(null, null, folders);
                tree.OpenDocument += (s, e) => opened.Add(e);
                var view = new TreeFormViewControl(tree);
                form.Controls.Add(view);
                form.Show();
                tree.InitTreeForm();
                Assert.False(view.IsAllowExecuteOpenReadOnly());
                view.CreateNewEstimateRow(EnumCompositeEstimateRowType.ITEM);
                names.Dequeue();
                view.CreateNewEstimateRow(EnumCompositeEstimateRowType.ITEM);
                names.Dequeue();
                view.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP);
                Assert.Equal(new[] { "Папка", "Гараж", "Школа" }, tree.Browser.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NAME"].Value));

                Pick(tree.Browser.Grid, "Школа");
                view.ExecuteOpenReadOnly();
                view.ExecuteSelect();
                Pick(tree.Browser.Grid, "Папка");
                view.ExecuteOpenReadOnly();
                Pick(tree.Browser.Grid, "Гараж");
                view.ExecuteSelect();
                view.ExecuteDelete();
            }
            // The form made this thread a WinForms one, which the test doesn't pump while it waits for 050.
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.Equal(new[] { 1, 0, 0 }, opened.Select(e => e.Mode));
            var school = opened[1].Id;
            // The recent list's estimate deleted in the list is not found.
            Assert.Equal("Смета " + opened[2].Id + " не найдена.", Assert.Throws<InvalidOperationException>(() => LocalEstimateReader.Read(opened[2].Id)).Message);

            var work = Open(school);
            Assert.Empty(work.Sections);
            CopiedSection();
            work.Paste(null);
            Done(work);
            var rows = work.Rows.ToList();
            work.Copy(new[] { rows[2].Handle, rows[1].Handle }, LocalEstimateLayer.Clipboard);
            // A line pasted with no row to go under is refused, and the user is told.
            Logger.LoggerHelpMethods.Dialoger = Fakes.Make<ArosCommon.IMessageDialog>((m, a) => { _messages.Add((string)a[0]); return null; });
            work.Paste(null);
            Assert.Equal(new[] { "Строки сметы вставляются в раздел: выберите раздел или строку сметы." }, _messages);
            work.Paste(rows[1].Handle);
            Assert.True(work.Undo());
            Done(work);
            Assert.Equal("Земляные работы:Песок 10 Material,Экскаватор 2 Machinery", Lines(work.Sections));
            Assert.True(work.Redo());
            Assert.Equal("Земляные работы:Песок 10 Material,Экскаватор 2 Machinery,Песок 10 Material,Экскаватор 2 Machinery", Lines(work.Sections));
            Assert.Equal(new[] { "Вставка", "Вставка" }, work.UndoRedo.UndoCommandNames());
            work.Save();
            Assert.Equal(work.Rows.Select(row => row.Model.Id), Open(school).Rows.Select(row => row.Model.Id));

            // A range marks the lines of its first line's kind: the machine between is left.
            rows = work.Rows.ToList();
            work.Marked.Mark(rows[1].Handle, rows[3].Handle);
            Assert.Equal(new[] { rows[1], rows[3] }, work.Marked.Cast<LayerRow>());
            work.Delete(work.Marked.ToList());
            Done(work);
            const string machines = "Земляные работы:Экскаватор 2 Machinery,Экскаватор 2 Machinery";
            Assert.Equal(machines, Lines(work.Sections));
            work.Delete(new[] { rows[2].Handle });
            Assert.True(work.Undo());
            work.Save();
            Assert.Equal(machines, Lines(work.Sections));
            work.Duplicate(new[] { rows[2].Handle });
            Done(work);
            Assert.Equal(machines + ",Экскаватор 2 Machinery", Lines(work.Sections));
            Assert.True(work.Undo());

            var read = Open(school);
            Assert.Equal(machines, Lines(read.Sections));
            Assert.Equal(rows[0].Model.Id, read.Sections.Single().Model.Id);
            work.Close();
            DaNet25f.Data.SQLTools.Connection.Dispose();
            ProgramDatabases.Open();
            var last = Open(school);
            Assert.Equal(machines, Lines(last.Sections));

            // The deleted line's id is taken again in the estimate's transaction: the database refuses its undo.
            var line = last.Rows.Last();
            last.Delete(new[] { line.Handle });
            Done(last);
            var list = last.UndoRedo.DatabaseCommandList;
            new NpgsqlCommand("INSERT INTO \"EstimateResource\" (\"Id\") VALUES (@id)", list.GetConnection(), list.GetTransaction())
                { Parameters = { new NpgsqlParameter("id", line.Model.Id) } }.ExecuteNonQuery();
            Assert.True(last.Undo());
            Done(last);
            Assert.Equal("Земляные работы:Экскаватор 2 Machinery", Lines(last.Sections));
            Assert.Equal(new[] { "Удаление" }, last.UndoRedo.UndoCommandNames());
            Assert.False(last.Redo());
            last.SetQuantity(last.Rows.Last().Handle, "3");
            Done(last);
            Assert.Equal(new[] { "Количество", "Удаление" }, last.UndoRedo.UndoCommandNames());
        }

        /// <summary>The screen's thread: what is posted to it waits until the test runs it.</summary>
        private class ScreenContext : SynchronizationContext
        {
            public readonly System.Collections.Concurrent.BlockingCollection<Action> Sent = new System.Collections.Concurrent.BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Sent.Add(() => d(state));
            }
        }

        [Fact]
        public void TheRedrawOf050sWorkerIsHandedToTheThreadThatMadeTheLayer()
        {
            var context = new ScreenContext();
            SynchronizationContext.SetSynchronizationContext(context);
            var id = Guid.NewGuid();
            using (var connection = new NpgsqlConnection(PostgresqlDatabase.ProductionDb))
            {
                connection.Open();
                var command = new NpgsqlCommand("INSERT INTO S_PATH (ID, NAME, IS_GROUP) VALUES (@id, @name, @group)", connection);
                command.Parameters.AddWithValue("id", id);
                command.Parameters.AddWithValue("name", "Склад");
                command.Parameters.AddWithValue("group", false);
                command.ExecuteNonQuery();
            }
            var work = Open(id);
            var changed = 0;
            work.Changed += (s, e) => changed++;
            CopiedSection();

            work.Paste(null);
            // The worker changes the model without waiting for the screen's thread, which redraws.
            Assert.True(context.Sent.TryTake(out var redraw, 10000));
            Done(work);
            Assert.Equal("Земляные работы:Песок 10 Material,Экскаватор 2 Machinery", Lines(work.Sections));
            Assert.Equal(0, changed);
            redraw();
            Assert.Equal(1, changed);
        }
    }
}
