// Tests for the service registry of 055_ZalviRix: rights stay in demo mode, the code-tree
// notifier raises its events, and an import task runs its function.
using System;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test reads the shared ArosManager.Default registry, so what one test leaves behind can
    /// be seen by the others.
    /// </summary>
    public class ArosManagerTests
    {
        [Fact]
        public void RightsStayInDemoMode()
        {
            // The default registry and a freshly built ArosProgramRight must both report demo
            // mode, and the default must not report administrator rights.
            Assert.True(ArosManager.Default.ProgramRights.IsDemo);
            Assert.False(ArosManager.Default.ProgramRights.IsAlAdministrator);
            Assert.True(new ArosProgramRight().IsDemo);
        }

        [Fact]
        public void CodeTreeNotifierRaisesItsEvents()
        {
            var tree = ArosManager.Default.NotifyManager.CodificatorTree;
            int changing = 0, changed = 0;
            // The handlers are kept in variables so that the same delegate instances can be
            // removed later with -=.
            EventHandler onChanging = (s, e) => changing++;
            EventHandler onChanged = (s, e) => changed++;
            tree.OnChanging += onChanging;
            tree.OnChanged += onChanged;

            tree.InvalidateOnChanging();
            tree.InvalidateOnChanged();
            // After this unsubscribe, the second InvalidateOnChanged must not reach onChanged, so
            // changed should stay at 1 rather than become 2.
            tree.OnChanged -= onChanged;
            tree.InvalidateOnChanged();

            Assert.Equal(1, changing);
            Assert.Equal(1, changed);
        }

        [Fact]
        public async System.Threading.Tasks.Task ImportTaskRunsItsFunction()
        {
            var id = Guid.NewGuid();
            // The function returns id only when it is handed "a.ank", so getting id back shows the
            // task passed its own file name through.
            var task = new ArosImportTask("a.ank", null, (file, info) => file == "a.ank" ? id : Guid.Empty);

            Assert.Equal(id, await task.ImportTask);
        }
    }
}
