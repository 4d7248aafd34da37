// Tests for the update request form of 044_ProgramUpdate: it can be sent only with the terms
// accepted. (The notice's daily limit and the version list live in DialogCreator, whose base names
// a WPF window, so Mono cannot load it.)
using ProgramUpdate;
using Xunit;

namespace Enterprise.Tests
{
    public class ProgramUpdateTests
    {
        [Fact]
        public void TheRequestWaitsForTheTerms()
        {
            var vm = new VmUpdateProgramRequest(null);
            Assert.True(vm.OkCommand.CanExecute(null));

            vm.AcceptTerms = false;

            Assert.False(vm.OkCommand.CanExecute(null));
        }
    }
}
