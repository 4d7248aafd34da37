// Tests for 029_CommonDialogs under WinForms: the information-base grid and tree come set up; the
// find dialog searches a table on PostgreSQL, a reference-book window writes its row.
using System;
using System.Windows.Forms;
using CommonDialogs;
using ZalviRix.TableTemplate;
using Xunit;

namespace Enterprise.Tests
{
    public class DialogCreatorTests
    {
        [Fact]
        public void InformGridAndTreeComeSetUp()
        {
            var inform = new DialogCreatorInform();
            Guid parent = Guid.NewGuid();
            var grid = (Control)inform.UpdatesInformGrid(null, parent, null, null);
            Assert.Equal("dir_type_system", grid.Name);
            Assert.Equal(parent, ((ITableTemplate)grid).CurrentParent);

            string header = "Мои папки";
            var tree = (TreeView)inform.CreateUserFolderTreeView(parent, "ID_PARENT", null, "ref_inform_user", ref header, null);
            Assert.NotNull(tree.ContextMenu);
            Assert.Equal(parent, ((ITreeViewBaseForTableTemplate)tree).CurrentParentId);

            var find = inform.CreateFindDialog("Поиск", xArosFind.Types.Tables.REF_INFORM, (ITableTemplate)grid);
            Assert.Equal(parent, find.SetRoot);
        }
    }
}

namespace Enterprise.Tests
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CommonDialogsInterfaces.Find;
    using EvtaVo.Data;
    using FenroTro.DaData;
    using FenroTro.DaData.Engine.Enums;
    using ZalviRix;
    using ZalviRix.CaltabexModal.Enums;
    using Xunit;

    public class FindAndHandBookTests
    {
        [Fact]
        public void FindDialogFindsUnderTheRootAndGoesToTheHit()
        {
            Guid root = Guid.NewGuid(), brick = Guid.NewGuid();
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg + ";Search Path=t029_find"))
            {
                cover.Execute("DROP SCHEMA IF EXISTS t029_find CASCADE; CREATE SCHEMA t029_find; CREATE TABLE t029_find.C_PATH (ID uuid, ID_PARENT uuid, XDELETED boolean, CODE text, NAME text)");
                foreach (var row in new[] { (root, (Guid?)null, false, "Материалы"), (brick, root, false, "Кирпич красный"), (Guid.NewGuid(), brick, false, "Кирпичная кладка"),
                    (Guid.NewGuid(), root, true, "Кирпич белый"), (Guid.NewGuid(), null, false, "Кирпич серый") })
                    cover.NonQuerySelect("INSERT INTO C_PATH VALUES (@id, @parent, @deleted, '01', @name)", new Dictionary<string, object>
                        { { "id", row.Item1 }, { "parent", row.Item2 }, { "deleted", row.Item3 }, { "name", row.Item4 } }, r => 0);
                var connection = Fakes.Make<IRbIndCaltabexConnectionFull>((m, a) => m == "get_Cover" ? cover : null);
                ArosManagerInstaller.Install(Fakes.Make<ICaltabexConnectionManager>((m, a) => m == "get_RbIndConnectionCaltabex" ? connection : null), true);
                try
                {
                    var dialog = (Form)new DialogCreatorFind().CreateFindDialog("Поиск", xArosFind.Types.Tables.C_PATH, null, Guid.Empty, root);
                    Guid went = Guid.Empty;
                    ((IFindDialog)dialog).GoEvent += (s, e) => went = e.Id;
                    dialog.Show();
                    Click(dialog, "find");
                    Assert.Equal("Введите текст для поиска", ((IFindDialog)dialog).LabelText);

                    dialog.Controls["specimen"].Text = "кирпич";
                    Click(dialog, "find");
                    Assert.Equal("Найдено: 2", ((IFindDialog)dialog).LabelText);
                    dialog.Controls["specimen"].Text = "красный";
                    Click(dialog, "findInFind");
                    var hits = ((IFindDialog)dialog).GetDataTable;
                    Assert.Equal(brick, Assert.Single(hits.Rows.Cast<DataRow>())["ID"]);
                    Click(dialog, "go");
                    Assert.Equal(brick, went);
                    dialog.Close();
                }
                finally
                {
                    ArosManagerInstaller.Install((ICaltabexConnectionManager)null, true);
                }
            }
        }

        [Fact]
        public void HandBookWindowWritesTheRowAndRefusesAWrongNumber()
        {
            var table = new DataTable();
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("PRICE", typeof(int));
            var row = table.Rows.Add("Кирпич", 10);
            var window = (Form)new DialogCreatorRPath().CreateWorker(row, Guid.NewGuid(), null, null, null, ModalMode.Edit);
            window.Show();
            var fields = window.Controls[0];
            fields.Controls["NAME"].Text = "Кирпич М150";
            fields.Controls["PRICE"].Text = "дорого";
            Click(window, "ok");
            Assert.Equal(DialogResult.None, window.DialogResult);
            fields.Controls["PRICE"].Text = "12";
            Click(window, "ok");
            Assert.Equal(new object[] { "Кирпич М150", 12 }, row.ItemArray);
            window.Close();
        }

        private static void Click(Control form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();
    }
}
