// Tests of the MEF helpers of 031_CommonTypes: a plugin exported beside the program is found and
// gets the values handed to GetWindow.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using ArosCommon;
using CommonTypes;
using Dogovors.Dialog;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Supplies MEF exports for the two helpers under test and checks that each helper finds its
    /// export and hands it the values given to GetWindow. TestDogovorDlg takes id, parent and mode
    /// through named imports on its importing constructor, and TestListReports takes the id list
    /// through an imported field. The tests then read these values back from the returned objects.
    /// </summary>
    [Export(typeof(IDogovorDlg))]
    public class TestDogovorDlg : IDogovorDlg
    {
        public readonly Guid Id, IdParent;
        public readonly int Mode;

        /// <summary>
        /// Composition can build this type only when values are exported under the contract names
        /// id, idParent and mode.
        /// </summary>
        [ImportingConstructor]
        public TestDogovorDlg([Import("id")] Guid id, [Import("idParent")] Guid idParent, [Import("mode")] int mode)
        {
            Id = id; IdParent = idParent; Mode = mode;
        }
    }

    [Export(typeof(IListReports))]
    public class TestListReports : IListReports
    {
        /// <summary>
        /// Assert.Same below expects this to be the very list passed to GetWindow, not a copy.
        /// </summary>
        [Import] public List<Guid> Ids;
    }

    public class DialogHelperTests
    {
        [Fact]
        public void DogovorDlgHelper_finds_the_exported_dialog_and_hands_it_the_arguments()
        {
            Guid id = Guid.NewGuid(), parent = Guid.NewGuid();
            // IsType fails unless this exported type itself comes back, and the arguments must
            // arrive in the order id, parent, mode.
            var dlg = Assert.IsType<TestDogovorDlg>(new DogovorDlgHelper().GetWindow(id, parent, 2, null, null));
            Assert.Equal(new object[] { id, parent, 2 }, new object[] { dlg.Id, dlg.IdParent, dlg.Mode });
        }

        [Fact]
        public void ListReportsHelper_finds_the_exported_list_and_hands_it_the_ids()
        {
            var ids = new List<Guid> { Guid.NewGuid() };
            var helper = new ListReportsHelper();
            var report = Assert.IsType<TestListReports>(helper.GetWindow(null, ids));
            Assert.Same(ids, report.Ids);
            // The helper is also expected to keep the created list in Report.
            Assert.Same(report, helper.Report);
        }
    }
}
