// Tests for 029_CommonDialogs under WinForms: the factories hand back their dialogs unshown, in the
// mode asked for, the estimate controls keep the read-only flag, and the information-base grid and
// tree come set up; a reference-book window writes its row (the find dialog's search: 016's
// CaltabexConnectionManagerTests).
using System;
using System.Windows.Forms;
using ArosSVOD_Dialog;
using CommonDialogs;
using Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.TableTemplate;
using Xunit;

namespace Enterprise.Tests
{
    public class DialogCreatorTests
    {
        [Fact]
        public void CompositeDialogsComeUnshownInTheirMode()
        {
            var creator = new DialogsCompositeEstimateControlCreator();
            var control = (MyEstimateControl)creator.CreateCompositeEstimateControl(Guid.NewGuid(), Guid.Empty, true, out bool noWay);
            Assert.False(noWay);
            Assert.True(control.ReadOnly);
            Assert.Same(creator.DialogCreator, control.DialogCreator);

            var add = (Composite_EstimateDialog)creator.DialogCreator.CreateAddCompositeEstimateDialog(null, Guid.NewGuid(), Guid.Empty, false);
            var edit = (Composite_EstimateDialog)creator.DialogCreator.CreateEditCompositeEstimateDialog(null, Guid.NewGuid(), Guid.Empty, false);
            Assert.Equal(ModalMode.Insert, add.Mode);
            Assert.Equal(ModalMode.Edit, edit.Mode);
            Assert.False(add.Visible);
            var ending = (Form)creator.DialogCreator.CreateEditCompositeEndingDialog(null, Guid.NewGuid(), Guid.Empty, Guid.Empty, ModalMode.Edit, "Итоги", true);
            Assert.Equal("Итоги", ending.Text);
            Assert.False(ending.Enabled);
        }

        [Fact]
        public void ObjectControlKeepsReadOnly()
        {
            var control = (Object_Estimate_Dialog_Controls.EstimateGrid.Decorators.MyEstimateControl)
                new ObjectEstimateControlCreator().CreateObjectEstimateControl(Guid.NewGuid(), Guid.Empty, false, out bool noWay);
            Assert.False(control.ReadOnly);
        }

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
            var folder = inform.CreateAddFolderDialog(true, "Старое", Guid.NewGuid(), parent, CommonTypes.Environment.Enums.Tables.REF_INFORM, "ID_PARENT", null, false);
            Assert.Equal("Старое", folder.FolderName);
        }
    }
}

namespace Enterprise.Tests
{
    using System.Data;
    using System.Linq;
    using ZalviRix.CaltabexModal.Enums;
    using Xunit;

    public class HandBookTests
    {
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
