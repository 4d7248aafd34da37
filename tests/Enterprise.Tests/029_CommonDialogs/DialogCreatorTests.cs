// Tests for 029_CommonDialogs under WinForms: the information-base grid and tree come set up; a
// reference-book window writes its row (the find dialog's search: 016's
// CaltabexConnectionManagerTests).
using System;
using System.Windows.Forms;
using CommonDialogs;
using ZalviRix.TableTemplate;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Builds the information-base controls with DialogCreatorInform and checks how they come set
    /// up. The grid is named dir_type_system and starts at the given parent, the user-folder tree
    /// has a context menu and the same parent, and a find dialog made over the grid takes that
    /// parent as its root.
    /// </summary>
    public class DialogCreatorTests
    {
        [Fact]
        public void InformGridAndTreeComeSetUp()
        {
            var inform = new DialogCreatorInform();
            Guid parent = Guid.NewGuid();
            // The grid, the tree and the find dialog are all expected to report this parent back.
            var grid = (Control)inform.UpdatesInformGrid(null, parent, null, null);
            Assert.Equal("dir_type_system", grid.Name);
            Assert.Equal(parent, ((ITableTemplate)grid).CurrentParent);

            string header = "Мои папки";
            // header is passed by ref, so the method may change it; the test does not check it.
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
    using System.Data;
    using System.Linq;
    using ZalviRix.CaltabexModal.Enums;
    using Xunit;

    /// <summary>
    /// Edits a DataTable row through the RPath reference window in Edit mode. A non-number in PRICE
    /// leaves DialogResult at None, and after a valid number, OK writes both fields into the row,
    /// with PRICE stored as an int.
    /// </summary>
    public class HandBookTests
    {
        [Fact]
        public void HandBookWindowWritesTheRowAndRefusesAWrongNumber()
        {
            var table = new DataTable();
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("PRICE", typeof(int));
            // The column names NAME and PRICE match the names of the window's controls.
            var row = table.Rows.Add("Кирпич", 10);
            var window = (Form)new DialogCreatorRPath().CreateWorker(row, Guid.NewGuid(), null, null, null, ModalMode.Edit);
            window.Show();
            // The text boxes are expected on the form's first control and are found there by
            // column name.
            var fields = window.Controls[0];
            fields.Controls["NAME"].Text = "Кирпич М150";
            fields.Controls["PRICE"].Text = "дорого";
            Click(window, "ok");
            // 'дорого' cannot go into the int column, so OK is expected to leave the window
            // without a result.
            Assert.Equal(DialogResult.None, window.DialogResult);
            fields.Controls["PRICE"].Text = "12";
            Click(window, "ok");
            Assert.Equal(new object[] { "Кирпич М150", 12 }, row.ItemArray);
            window.Close();
        }

        /// <summary>
        /// Find searches nested controls too, and Single fails the test if the button name is
        /// missing or repeated.
        /// </summary>
        private static void Click(Control form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();
    }
}
