// 016: «Вставить перенесенное» on a database the start made: the rows that a drag in the sections list and in
// the materials and machines code trees (WinForms under Xvfb) puts into the shared drag buffer go into a new
// estimate through ReferenceRowsInsert, which the dock root calls with its current estimate screen; with no
// estimate open the insert is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosLeader;
using ArosLeader.SprTreeView;
using ArosLeader.ViewModel;
using BelsaTia.ViewModel;
using CaltabexDatabase.Postgresql;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class ReferenceRowsInsertTests : IDisposable
    {
        private readonly StartedDatabase _start = new StartedDatabase("_ri");
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly ArosCommon.IMessageDialog _dialoger = Logger.LoggerHelpMethods.Dialoger;
        private readonly List<LocalEstimateLayer> _layers = new List<LocalEstimateLayer>();

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(_context);
            Logger.LoggerHelpMethods.Dialoger = _dialoger;
            _layers.ForEach(layer => layer.Close());
            _start.Dispose();
        }

        private LocalEstimateLayer Open(Guid id)
        {
            var layer = new LocalEstimateLayer(LocalEstimateReader.Read(id), PostgresqlDatabase.ProductionDb);
            _layers.Add(layer);
            return layer;
        }

        /// <summary>A drag with the left button held over the grid of the list or tree.</summary>
        private static void Drag(Control control) => typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control.Controls.OfType<DataGridView>().Single(), new object[] { new MouseEventArgs(MouseButtons.Left, 0, 60, 60, 0) });

        private static Guid[] Ids(ArosDrag buffer) => buffer.GetDragArray().Select(item => item.ID).ToArray();

        /// <summary>The insert of what the buffer holds, once 050's worker has run it.</summary>
        private static void Insert(LocalEstimateLayer work, ElneRa.Interfaces.IMarkType target, ArosDrag buffer)
        {
            ReferenceRowsInsert.Insert(work, target, Ids(buffer));
            Assert.True(work.UndoRedo.SynchronizeDatabaseCommandList());
        }

        private static IEnumerable<string> Lines(LocalEstimateLayer work) => work.Sections.Select(s => ((EstimateSection)s.Model).Name + ":"
            + string.Join(",", s.Lines.Select(l => (EstimateResource)l.Model).Select(r => r.Name + " " + r.ResourceType)));

        [Fact]
        public void RowsDraggedFromTheSectionsMaterialsAndMachinesScreensGoIntoANewEstimate()
        {
            Guid estimate = Guid.NewGuid(), truck = Guid.NewGuid();
            using (var connection = new NpgsqlConnection(PostgresqlDatabase.ProductionDb))
            {
                connection.Open();
                var command = new NpgsqlCommand("INSERT INTO S_PATH (ID, NAME, IS_GROUP) VALUES (@e, 'Склад', false);" +
                    "INSERT INTO REF_SECTION (ID, NAME, XDELETED) VALUES (@s, 'Земляные работы', false), (@f, 'Фундаменты', false);" +
                    "INSERT INTO M_PATH (ID, CODE, NAME, INFO) VALUES (@m, '1021345', 'Песок', 'м3'), (@g, '1021346', 'Щебень', 'м3');" +
                    "INSERT INTO X_PATH (ID, CODE, NAME, INFO) VALUES (@x, '1230002', 'Самосвал', 'маш.-ч')", connection);
                foreach (var (name, id) in new[] { ("e", estimate), ("s", Guid.NewGuid()), ("f", Guid.NewGuid()), ("m", Guid.NewGuid()), ("g", Guid.NewGuid()), ("x", truck) })
                    command.Parameters.AddWithValue(name, id);
                command.ExecuteNonQuery();
            }
            var messages = new List<string>();
            Logger.LoggerHelpMethods.Dialoger = Fakes.Make<ArosCommon.IMessageDialog>((m, a) => { messages.Add((string)a[0]); return null; });
            var buffer = new ArosDrag();
            using (var form = new Form())
            {
                var sections = new SprView2Control(buffer, "REF_SECTION");
                var materials = new PathTreeControl("M_PATH") { DragBuffer = buffer };
                var machines = new PathTreeControl("X_PATH") { DragBuffer = buffer };
                form.Controls.AddRange(new Control[] { sections, materials, machines });
                form.Show();
                // The form made this thread a WinForms one, which the test doesn't pump while it waits for 050.
                SynchronizationContext.SetSynchronizationContext(null);

                sections.ExecuteRefreshRows();
                // The two sections shown as «Земляные работы | Фундаменты» are selected together, the first one first.
                sections.sprViewGridView.CurrentCell = sections.sprViewGridView.Rows[0].Cells[1];
                sections.sprViewGridView.Rows[1].Selected = true;
                Drag(sections);
                ReferenceRowsInsert.Insert(null, null, Ids(buffer));
                Assert.Equal(new[] { "Перенесенное вставляется в открытую локальную смету: откройте смету." }, messages);
                var work = Open(estimate);
                Insert(work, null, buffer);
                Assert.Equal(new[] { "Земляные работы:", "Фундаменты:" }, Lines(work));
                // The marked materials go into the chosen section, the chosen machine after the chosen line.
                materials.MarkAll(true);
                Drag(materials);
                Insert(work, work.Sections[0].Handle, buffer);
                machines.SelectByNodeId(truck);
                Drag(machines);
                Insert(work, work.Sections[0].Lines[0].Handle, buffer);
                Assert.Equal(new[] { "Земляные работы:Песок Material,Самосвал Machinery,Щебень Material", "Фундаменты:" }, Lines(work));
                Assert.True(work.Undo());
                Assert.True(work.UndoRedo.SynchronizeDatabaseCommandList());
                Assert.Equal(new[] { "Земляные работы:Песок Material,Щебень Material", "Фундаменты:" }, Lines(work));
                Assert.True(work.Redo());
                work.Save();
                Assert.Single(messages);
            }
            // Reopened, the rows come back in their place, with their kinds.
            Assert.Equal(new[] { "Земляные работы:Песок Material,Самосвал Machinery,Щебень Material", "Фундаменты:" }, Lines(Open(estimate)));
        }
    }
}
