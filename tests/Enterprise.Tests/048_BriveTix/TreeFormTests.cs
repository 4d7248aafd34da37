// Tests for 048_BriveTix under WinForms: the group act form wires its buttons and grid, the local
// tree browser raises what to open, and the composite one opens the estimate as a control.
using System;
using System.Windows.Forms;
using BriveTix;
using BriveTix.LocalEstimates.GroupActReports;
using CommonDialogs;
using Xunit;

namespace Enterprise.Tests
{
    public class TreeFormTests
    {
        class Grid : ActGroupProperties
        {
            public Button Print => PrintButton;
            public Button CloseIt => CloseButton;
            public DataGridView Rows => grid;
        }

        [Fact]
        public void ActGroupFormPrintsOnlyWithRowsAndCloses()
        {
            var form = new Grid();
            form.Show();
            form.Rows.Columns.Add("act", "Акт");
            form.Rows.Rows.Add("1");
            Assert.True(form.Print.Enabled);
            form.Rows.Rows.Clear();
            Assert.False(form.Print.Enabled);
            form.CloseIt.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LocalBrowserRaisesWhatToOpen()
        {
            var tree = new TreeFormLocalControlNew(null, new DialogCreatorFind(), new DialogCreatorFolder());
            tree.InitTreeForm();
            Assert.True(tree.CanEnter);
            Assert.False(tree.CanDelete);

            LocalEstimateOpenEventArgs opened = null;
            tree.OpenDocument += (s, e) => opened = e;
            Guid id = Guid.NewGuid(), act = Guid.NewGuid(), folder = Guid.NewGuid();
            tree.OpenAct(2, true, act, id, folder, "Смета", null, null);
            Assert.Equal(id, opened.Id);
            Assert.Equal(act, opened.IdAct);
            Assert.Equal(folder, opened.FolderId);
            Assert.True(opened.IsTurbo);
            tree.Open_Estimate(1, id, folder, "Смета", null, null);
            Assert.Null(opened.IdAct);
        }

        [Fact]
        public void CompositeBrowserOpensAControl()
        {
            var tree = new TreeFormCompositeControl(null, new DialogsCompositeEstimateControlCreator());
            Control opened = null;
            tree.OpenDocument += (s, e) => opened = e.OpenedControl;
            tree.Open_Estimate(0, Guid.NewGuid(), Guid.Empty, "Свод", null, null);
            Assert.IsType<Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators.MyEstimateControl>(opened);
        }
    }
}
