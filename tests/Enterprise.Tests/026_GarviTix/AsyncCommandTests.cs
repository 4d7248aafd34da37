// Tests of the async command bases' can-execute rules, the part of 026 that runs without WPF.
using ArosCommon;
using GarviTix;
using Xunit;

namespace Enterprise.Tests
{
    public class AsyncCommandTests
    {
        /// <summary>
        /// CanExecute of this command depends only on the Allowed field.
        /// </summary>
        class NoParam : AbstractAsyncCommandWithOutParametr
        {
            public bool Allowed;
            protected override void OnExecuteWithOutParametr(IWaitDialog waitDialog) { }
            protected override bool CanExecuteWithOutParametr() => Allowed;
        }

        /// <summary>
        /// Accepts non-negative values, and accepts null only while NullAllowed is true.
        /// </summary>
        class WithParam : AbstractAsyncCommandWithParametr<int>
        {
            public bool NullAllowed = true;
            protected override bool CanUseNull => NullAllowed;
            protected override void OnExecuteWithParametr(int parameter, IWaitDialog waitDialog) { }
            protected override bool OnCanExecuteWithParametr(int parameter) => parameter >= 0;
        }

        [Fact]
        public void CommandWithoutParameter_AsksItsHook()
        {
            var command = new NoParam();
            // The null parameter is ignored, so the answer comes from the hook alone.
            Assert.False(command.CanExecute(null));
            command.Allowed = true;
            Assert.True(command.CanExecute(null));
        }

        [Fact]
        public void CommandWithParameter_AsksItsHook_NullOnlyWhereAllowed()
        {
            var command = new WithParam();
            // -1 fails the hook's non-negative check.
            Assert.False(command.CanExecute(-1));
            // Null is accepted while CanUseNull is true, even though an int parameter has no null
            // value.
            Assert.True(command.CanExecute(null));
            command.NullAllowed = false;
            Assert.False(command.CanExecute(null));
        }

        [Fact]
        public void DelegateCommandWithParameter_NullOrOtherTypeDisables()
        {
            // The predicate allows values greater than 1.
            var command = new DelegateAsyncCommandWithParametr<int>((v, d) => { }, v => v > 1);
            Assert.True(command.CanExecute(2));
            Assert.False(command.CanExecute(null));
            // The string "2" is not an int, so it is refused rather than converted.
            Assert.False(command.CanExecute("2"));
        }
    }
}
