// Tests for the logic beneath the message boxes of 021_TalbeTro: the fixed texts, and the
// "don't show again" box, which writes the user's choice to the dialog's visibility option.
using System.ComponentModel;
using SettingsInterfaces;
using SettingsInterfaces.Dialogs;
using TalbeTro;
using Xunit;

namespace Enterprise.Tests
{
    public class MessageBoxTests
    {
        [Fact]
        public void WaitTextsAndRecalcDescriptions()
        {
            Assert.Equal(string.Format(DefaultMessages.DefaultWaitMessagePattern, DefaultMessages.DeleteRecords),
                DefaultMessages.GetWaitText(DefaultMessages.DeleteRecords));
            Assert.Equal("расценок по выбранному кодификатору",
                DefaultMessages.GetRecalcPriceCostUnitExtended(RecalcFromResourcesMode.CodiferLetter));
            Assert.Equal(DefaultMessages.RecalcPriceCostUnit,
                DefaultMessages.GetRecalcPriceCostUnitExtended((RecalcFromResourcesMode)99));
        }

        [Fact]
        public void TickingDontShowAgainHidesTheDialogFromNowOn()
        {
            var option = new DialogOption(true);
            var vm = new VmParrotMessage { VisibilityOption = option };

            vm.CheckBoxValue = true;

            Assert.True(vm.CheckBoxValue);
            Assert.False(option.UserValue.Value);
        }

        [Fact]
        public void NoBoxWhenTheDialogCannotBeHidden()
        {
            var option = new DialogOption(false);
            var vm = new VmParrotMessage { VisibilityOption = option };

            vm.CheckBoxValue = true;

            Assert.False(vm.CheckBoxValue);
            Assert.True(option.UserValue.Value);
        }

        class DialogOption : IDialogVisibilityOptionContaner
        {
            public DialogOption(bool visible) { Visibility = new Opt<bool>(visible); }

            public string Name { get; set; }
            public System.Collections.Generic.IEnumerable<IOption> Items => null;
            public IOption<bool> Visibility { get; set; }
            public IOption<bool?> UserValue { get; set; } = new Opt<bool?>(true);
            public IOption<string> Description { get; set; }
            public void Save() { }
        }

        class Opt<T> : IOption<T>
        {
            public Opt(T value) { Value = value; }

            public string Name { get; set; }
            public T Value { get; set; }
            public T DefaultValue { get; set; }
            object IOption.Value { get => Value; set => Value = (T)value; }
            object IOption.DefaultValue { get => DefaultValue; set => DefaultValue = (T)value; }
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
