// 028: the price codificator read from the PostgreSQL tables 009 makes (regions, years, roots,
// groups, items), added to, edited, deleted with undo, the section tree of Shablon, and the mended rules.
using System;
using System.ComponentModel;
using System.Linq;
using Record = Codificator13.Model.Record;
using Codificator13.Services;
using Codificator13.ViewModel;
using Codificator13.ViewModel.Commands.Logic;
using Codificator13.ViewModel.Commands.Logic.Windows;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Npgsql;
using VellaTix.Architecture;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Exercises the codificator view model over PostgreSQL. Each test gets a fresh schema t028
    /// with the structure RbIndTurbo.PrepareCreation(1) makes, three regions, a Москва tree Здания
    /// &gt; Стены &gt; Кирпич for 2020, a user region with a fixed-id root, and a region whose name
    /// has an apostrophe. The constructor builds the data and an initialized VmCodificatorReference
    /// over the same cover, and Dispose releases the form before the cover. Open walks down one
    /// level by name and loads it, so a chain of Open calls follows region, year, header and group.
    /// Several tests read c_path_list directly to see what the view model wrote.
    /// </summary>
    public class CodificatorTests : IDisposable
    {
        /// <summary>
        /// User and UserRoot are fixed ids, unlike the others; UserRoot is the user region's root
        /// 02, which the tests expect to be found and to outlast ReloadTree2.
        /// </summary>
        private static readonly Guid Moscow = Guid.NewGuid(), User = new Guid("00000001-0000-0000-0000-000000000000"),
            Header = Guid.NewGuid(), Group = Guid.NewGuid(), Item = Guid.NewGuid(), UserRoot = new Guid("00000040-fefe-000d-0004-000200000100");

        private readonly ConnectionCover cover;
        private readonly VmCodificatorReference form;

        public CodificatorTests()
        {
            // xUnit runs the constructor before every test, so each test starts from the same
            // rows.
            var pg = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test") { SearchPath = "t028" };
            cover = ConnectionCover.Open(DatabaseType.PostgreSql, pg.ConnectionString);
            cover.Execute("DROP SCHEMA IF EXISTS t028 CASCADE; CREATE SCHEMA t028; SET search_path TO t028");
            cover.CreateStructure(RbIndTurbo.PrepareCreation(1));
            // The doubled apostrophe escapes it for SQL; the name reads back as Кот д'Ивуар.
            cover.Execute($"INSERT INTO ref_region_list (id, name) VALUES ('{Moscow}', 'Москва'), ('{User}', 'Пользовательские кодификаторы'), ('{Guid.NewGuid()}', 'Кот д''Ивуар');" +
                $"INSERT INTO c_path_list (id, id_parent, code, name, year, region) VALUES ('{Header}', null, '01', 'Здания', 2020, 'Москва')," +
                $" ('{Group}', '{Header}', '01.1', 'Стены', 2020, 'Москва'), ('{Item}', '{Group}', '01.1.1', 'Кирпич', 2020, 'Москва')," +
                $" ('{UserRoot}', '{Header}', '02', 'Реестры', 2021, 'Пользовательские кодификаторы'), ('{Guid.NewGuid()}', null, '03', 'Дороги', 2019, 'Кот д''Ивуар');");
            form = new VmCodificatorReference { Cover = cover };
            form.Init();
        }

        public void Dispose()
        {
            form.Dispose();
            cover.Dispose();
        }

        private static IVM_SimpleGroup Open(IVM_SimpleGroup group, string name)
        {
            // Single throws if the name is missing or repeated at that level, failing the test at
            // the step that went wrong.
            var child = (IVM_SimpleGroup)group.Items.Single(x => x.Name == name);
            // A level's items are read only after that level is loaded, so each step loads before
            // the next one looks inside.
            child.JustLoad();
            return child;
        }

        [Fact]
        public void ReadsRegionsYearsRootsGroupsAndItems()
        {
            form.Data.JustLoad();
            // The user region comes first, ahead of the other two, which follow in alphabetical
            // order.
            Assert.Equal(new[] { "Пользовательские кодификаторы", "Кот д'Ивуар", "Москва" }, form.Data.Items.Select(x => x.Name));
            Assert.Equal("Дороги", Open(Open(form.Data, "Кот д'Ивуар"), "2019").Items.Single().Name);
            var group = Open(Open(Open(Open(form.Data, "Москва"), "2020"), "Здания"), "Стены");
            Assert.Equal(EnumItemType.itGroup, group.Type);
            var item = (CVM_Item)group.Items.Single();
            Assert.Equal(Item, item.ID);
            Assert.Equal(EnumItemType.itItem, item.Type);
        }

        [Fact]
        public void UserRegionTakesTheFixedRootsToo()
        {
            form.Data.JustLoad();
            var year = Open(Open(form.Data, "Пользовательские кодификаторы"), "2021");
            Assert.Equal(UserRoot, year.Items.Single().ID);
        }

        [Fact]
        public void DeleteMarksTheRowsAndUndoBringsThemBack()
        {
            form.Data.JustLoad();
            var header = Open(Open(Open(form.Data, "Москва"), "2020"), "Здания");
            // Deleting Стены is expected to mark both it and Кирпич beneath it, hence two rows
            // with xdeleted = 1.
            header.Items.Single().Delete(form);

            Assert.Empty(header.Items);
            Assert.Equal(2L, cover.Query("SELECT count(*) FROM c_path_list WHERE xdeleted = 1").Rows[0][0]);
            // Undo is expected to clear the marks in the table and put the group back into the
            // header's Items.
            form.Undo();
            Assert.Equal(Group, header.Items.Single().ID);
            Assert.Equal(0L, cover.Query("SELECT count(*) FROM c_path_list WHERE xdeleted = 1").Rows[0][0]);
        }

        /// <summary>
        /// Reads the stored name straight from the table, so the checks see what was written rather
        /// than the view model's own copy.
        /// </summary>
        private string NameOf(Guid id) => (string)cover.Query($"SELECT name FROM c_path_list WHERE id = '{id}'").Rows[0][0];

        [Fact]
        public void AddsAndEditsAGroupAndALeafItemAndTellsTheTree()
        {
            form.Data.JustLoad();
            var group = (CVM_Codificator)Open(Open(Open(Open(form.Data, "Москва"), "2020"), "Здания"), "Стены");
            int changed = 0;
            EventHandler onChanged = (s, e) => changed++;
            // The handler counts tree notifications and is detached again once the edits are done,
            // since the notify manager outlives the test.
            ArosManager.Default.NotifyManager.CodificatorTree.OnChanged += onChanged;

            Guid added = Guid.NewGuid();
            // Insert writes the row under Group, then AddRec adds it to the loaded tree, where it
            // is expected after Кирпич.
            new Record { Id = added, Code = "01.1.2", Name = "Блок", Region = group.Region, Year = group.Year }.Insert(form, Group);
            DataManager.AddRec(Group, added, false);
            Assert.Equal(new[] { "Кирпич", "Блок" }, group.Items.Select(x => x.Name));

            var item = group.Items.OfType<CVM_Item>().Single(x => x.ID == Item);
            item.Name = "Кирпич М150";
            new UpdateService(form, item, false).Edit();
            group.Name = "Стены наружные";
            new UpdateService(form, group, false).Edit();
            ArosManager.Default.NotifyManager.CodificatorTree.OnChanged -= onChanged;

            Assert.Equal("Кирпич М150", NameOf(Item));
            Assert.Equal("Стены наружные", NameOf(Group));
            // The add and the two edits should give at least three notifications; the exact count
            // is not pinned.
            Assert.True(changed >= 3);
            // An UpdateService built with true is expected to refuse Update with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new UpdateService(form, item, true).Update());
        }

        [Fact]
        public void TheDialogRefusesAnEmptyNameOrCode()
        {
            // Both name and code must be non-blank: a whitespace-only name fails, and so does an
            // empty code.
            Assert.True(MainFields.Filled("Стены", "01.1"));
            Assert.False(MainFields.Filled("  ", "01.1"));
            Assert.False(MainFields.Filled("Стены", ""));
        }

        [Fact]
        public void ReloadTree2DropsTheRowsBelowADeletedOneButNotTheFixedRoots()
        {
            // Marks Здания deleted while UserRoot still has Header as its parent.
            cover.Execute($"UPDATE c_path_list SET xdeleted = 1 WHERE id = '{Header}'");
            var shablon = new Shablon();
            shablon.ReloadTree2(cover.Connection);

            // Rows with xdeleted NULL were left untouched; of those outside the apostrophe region,
            // only UserRoot remains, so Стены and Кирпич below Здания were dropped.
            Assert.Equal(new[] { UserRoot }, cover.Query($"SELECT id FROM c_path_list WHERE xdeleted IS NULL AND region <> 'Кот д''Ивуар'").Rows.Cast<System.Data.DataRow>().Select(r => (Guid)r[0]));
            Assert.Null(shablon.GetTree().FindItem(Item));
        }

        [Fact]
        public void ShablonBuildsTheSectionTree()
        {
            var shablon = new Shablon();
            // GetTree returns the section tree that ReloadTree built from the cover's connection.
            shablon.ReloadTree(cover.Connection);
            var tree = shablon.GetTree();

            Assert.Equal(Group, tree.FindItem(Item).Parent.Id);
            // Of the two rows with no parent, only Header is expected as a subsection.
            Assert.Equal(new[] { Header }, tree.SubSectionInfos.Select(x => x.Id));
            // An unknown id with Header as the second argument is expected to give back Header's
            // own item.
            Assert.Equal(Header, tree.FindItem(Guid.NewGuid(), Header).Id);
        }

        [Fact]
        public void CheckClassComparesItsChoice()
        {
            var check = new CheckClass();
            // A new CheckClass compares equal to false; after WhatToShow becomes Major it compares
            // equal to true and no longer equals a fresh instance.
            Assert.True(check == false);
            Assert.False(check != false);
            check.WhatToShow = CheckClass.WhatShow.Major;
            Assert.True(check == true);
            Assert.NotEqual(new CheckClass(), check);
        }

        [Fact]
        public void IsBoldTellsItsBindings()
        {
            form.Data.JustLoad();
            var item = new CVM_Item(Guid.NewGuid(), form.Data);
            string changed = null;
            item.PropertyChanged += (s, e) => changed = e.PropertyName;

            // Setting IsBold is expected to raise PropertyChanged with its own name and to switch
            // Font to bold.
            item.IsBold = true;
            Assert.Equal(nameof(CVM_Item.IsBold), changed);
            Assert.Equal(System.Drawing.FontStyle.Bold, item.Font);
        }
    }
}
