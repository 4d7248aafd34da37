// 016: the start's databases. Over a new, empty database given by the connection settings, the start
// makes the program's structure and hands the database on: 010's organisations, 027's material
// line and 028's codificator tree are read through what it set. The materials and machines screens'
// code tree (PathTreeControl, WinForms under Xvfb) works on 009's M_PATH / X_PATH that it made.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosLeader;
using ArosLeader.SprTreeView;
using BrisaZo;
using CaltabexDatabase;
using CaltabexDatabase.Postgresql;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic;
using DaNet25f.Data;
using EvroNix.Configurator;
using GarteDex;
using Npgsql;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class ProgramDatabasesTests : IDisposable
    {
        // A new database given by the connection settings, which the start makes and hands on.
        private readonly StartedDatabase _start = new StartedDatabase("_st");

        public void Dispose()
        {
            _start.Dispose();
        }

        [Fact]
        public void StartMakesTheStructureOfANewDatabaseAndHandsItToTheParts()
        {
            var cover = ArosManager.Default.ConnectionManager.MainConnectionCover;
            Assert.All(new[] { "S_PATH", "S_COMPOSITE", "REF_FIRM", "REF_STAFF", "C_PATH_LIST", "REF_REGION_LIST", "R_PATH", "M_PATH", "X_PATH" },
                t => Assert.True(cover.HasTable(t), t));

            // 010: the organisations, written and read through SQLTools.Connection.
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Ромашка", "7701000001", "770101001"), true);
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Василёк", "7701000002", "770101001"), true);
            DbFirmList.Upsert(new DbFirm(Guid.NewGuid(), "Стройка", "7701000003", "770101001"), false);
            Guid material = Guid.NewGuid();
            cover.NonQuerySelect("INSERT INTO m_path (id, code, name, fullname, info) VALUES (@id, '1021345', 'Бетон', 'Бетон тяжёлый', 'м3')",
                new Dictionary<string, object> { { "@id", material } }, reader => 0);
            // A second start over the same database keeps its rows.
            SQLTools.Connection.Dispose();
            ProgramDatabases.Open();
            List<string> contractors = new List<string>(), customers = new List<string>();
            DbFirmList.GetNames(contractors, customers);
            Assert.Equal(new[] { "Василёк", "Ромашка" }, customers);
            Assert.Equal(new[] { "Стройка" }, contractors);

            // 028: the codificator tree, read through the connection manager the start installed.
            Guid header = Guid.NewGuid();
            cover = ArosManager.Default.ConnectionManager.MainConnectionCover;
            cover.Execute($"INSERT INTO c_path_list (id, id_parent, xdeleted, code, name, type) VALUES ('{header}', null, null, '01', 'Здания', 1)," +
                $" ('{Guid.NewGuid()}', '{header}', null, '01.1', 'Стены', 2), ('{Guid.NewGuid()}', '{header}', 1, '01.2', 'Снесённое', 2)");
            var shablon = new Shablon();
            shablon.ReloadTree();
            Assert.Equal(new[] { "Стены" }, shablon.GetTree().SubSectionInfos.Single().CodifItems.Select(x => x.Name));

            // 027: a material line from 009's M_PATH (written before the second start), by the connection string the start set.
            var line = (EstimateMaterial)CaltabexMaterialReference.LoadMaterialById(material, new EstimateLocal(), false);
            Assert.Equal(("Бетон тяжёлый", "м3"), (line.NameSaved, line.Unit));
        }

        /// <summary>
        /// Shows the code tree of the table in a form, answering its dialogs in turn and keeping what it refuses.
        /// </summary>
        private static void WithTree(string table, Queue<string[]> answers, List<string> refused, Action<PathTreeControl> work)
        {
            var held = (PathTreeControl.ShowDialog, PathTreeControl.Refuse);
            PathTreeControl.ShowDialog = (title, labels, values) => answers.Dequeue();
            PathTreeControl.Refuse = refused.Add;
            try
            {
                using (var form = new System.Windows.Forms.Form())
                {
                    var tree = new PathTreeControl(table);
                    form.Controls.Add(tree);
                    form.Show();
                    work(tree);
                }
            }
            finally
            {
                (PathTreeControl.ShowDialog, PathTreeControl.Refuse) = held;
            }
        }

        private static Guid Chosen(PathTreeControl tree) => tree.GetSelectValue<Guid?>("Id", null).Value;

        [Fact]
        public void MachinesScreenAddsEditsRefusesAnEmptyNameDeletesUndoesAndMarksInX_PATH()
        {
            var refused = new List<string>();
            var answers = new Queue<string[]>(new[]
            {
                new[] { "01", "Краны", "", "" }, new[] { "0101", "Кран башенный", "", "маш.-ч" }, new[] { "0102", "Кран козловой", "", "маш.-ч" },
                new[] { "0102", "Кран козловой 10 т", "", "маш.-ч" }, new[] { "0101", " ", "", "маш.-ч" }
            });
            WithTree("X_PATH", answers, refused, tree =>
            {
                tree.AddGroup();
                tree.AddItem();
                var tower = Chosen(tree);
                tree.AddItem();
                tree.Edit(Chosen(tree));
                tree.Edit(tower);
                Assert.Equal(new[] { "Наименование не может быть пустым." }, refused);
                tree.Delete(tower);
                Assert.Equal(new[] { "0102 Кран козловой 10 т" }, tree.RootItems.Single().Children.Select(c => c.ToString()));
                tree.Undo();
                Assert.Equal(new[] { "0101 Кран башенный", "0102 Кран козловой 10 т" }, tree.RootItems.Single().Children.Select(c => c.ToString()));
                // Marks: the chosen item, then every item shown, then none.
                tree.MarkOne();
                Assert.True(tree.IsMarked(tower));
                tree.MarkAll(false);
                Assert.False(tree.IsMarked(tower));
            });
            // 027's machine line reads the row the screen wrote.
            var machine = CaltabexMachineReference.LoadMachineByCode("0102", new EstimateLocal(), false);
            Assert.Equal(("Кран козловой 10 т", "маш.-ч"), (machine.NameSaved, machine.Unit));
        }

        [Fact]
        public void MaterialsScreenWritesM_PATHUndoesRedoesDoublesFindsAndCopiesFromTheLibrary()
        {
            var refused = new List<string>();
            var answers = new Queue<string[]>(new[]
            {
                new[] { "1", "Бетоны", "", "" }, new[] { "1021345", "Бетон", "", "м3" }, new[] { "1021346", "Раствор", "", "м3" },
                new[] { "1021346", "Раствор цементный", "Раствор цементный М100", "м3" }, new[] { "цемент" }
            });
            WithTree("M_PATH", answers, refused, tree =>
            {
                tree.AddGroup();
                var group = Chosen(tree);
                tree.AddItem();
                var concrete = Chosen(tree);
                tree.AddItem();
                var mortar = Chosen(tree);
                tree.Edit(mortar);
                tree.Delete(concrete);
                tree.Undo();
                Assert.Equal(2, tree.RootItems.Single().Children.Count());
                tree.Redo();
                Assert.Single(tree.RootItems.Single().Children);
                tree.Double(mortar);
                tree.SelectByNodeId(group);
                tree.Find();
                Assert.Equal("Раствор цементный М100", tree.GetSelectValue<string>("FULLNAME", null));
                // The library's copy (ICodeTreeItem.Copy) goes under the node it is copied to, as a new row.
                tree.SelectByNodeId(group);
                tree.SelectedItem.Copy(tree.SelectedItem.Children.First());
                Assert.Equal(3, tree.RootItems.Single().Children.Count());
            });
            var line = (EstimateMaterial)CaltabexMaterialReference.LoadMaterialByCode("1021346", new EstimateLocal(), false);
            Assert.Equal(("Раствор цементный М100", "м3"), (line.NameSaved, line.Unit));
        }
    }
}
