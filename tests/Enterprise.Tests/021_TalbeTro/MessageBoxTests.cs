// Tests for the logic beneath the message boxes of 021_TalbeTro: the fixed texts, and the
// "don't show again" box, which writes the user's choice to the dialog's visibility option.
using System;
using System.ComponentModel;
using System.IO;
using EvroNix;
using SettingsInterfaces;
using SettingsInterfaces.Dialogs;
using TalbeTro;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, never in parallel with each other.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class MessageBoxTests
    {
        [Fact]
        public void WaitTextsAndRecalcDescriptions()
        {
            // The wait text is the shared pattern with the action's text formatted into it.
            Assert.Equal(string.Format(DefaultMessages.DefaultWaitMessagePattern, DefaultMessages.DeleteRecords),
                DefaultMessages.GetWaitText(DefaultMessages.DeleteRecords));
            // CodiferLetter gets its own phrase for the recalculation description.
            Assert.Equal("расценок по выбранному кодификатору",
                DefaultMessages.GetRecalcPriceCostUnitExtended(RecalcFromResourcesMode.CodiferLetter));
            // A value outside the enum, such as 99, falls back to the general RecalcPriceCostUnit
            // text.
            Assert.Equal(DefaultMessages.RecalcPriceCostUnit,
                DefaultMessages.GetRecalcPriceCostUnitExtended((RecalcFromResourcesMode)99));
        }

        [Fact]
        public void TickingDontShowAgainHidesTheDialogFromNowOn()
        {
            // Visibility true marks a dialog the user may hide. UserValue starts as true.
            var option = new DialogOption(true);
            var vm = new VmParrotMessage { VisibilityOption = option };

            vm.CheckBoxValue = true;

            Assert.True(vm.CheckBoxValue);
            // Ticking the box writes false to UserValue, so the dialog is no longer to be shown.
            Assert.False(option.UserValue.Value);
        }

        [Fact]
        public void NoBoxWhenTheDialogCannotBeHidden()
        {
            var option = new DialogOption(false);
            var vm = new VmParrotMessage { VisibilityOption = option };

            vm.CheckBoxValue = true;

            // When the option's Visibility is false, the tick is refused. CheckBoxValue stays
            // false and UserValue keeps true.
            Assert.False(vm.CheckBoxValue);
            Assert.True(option.UserValue.Value);
        }

        [Fact]
        public void ATickedQuestionIsSavedAndNotAskedAgain()
        {
            // Init replaces the static AllSettings, so the current settings are kept here and put
            // back in finally.
            var held = ArosSettingsList.AllSettings;
            // A unique file name per run keeps this test's saved tick apart from other runs.
            var name = "settings-" + Guid.NewGuid() + ".xml";
            ArosSettingsList.Init(name);
            try
            {
                // Ticked, then answered "Да" (saved on true): what ShowYesNoQuestion does once its window closes.
                var vm = new VmParrotMessage { VisibilityOption = ArosSettingsList.AllSettings.DialogsVisibilityOptions.ShowEstimateNeedConvertedToNewQuestion };
                vm.CheckBoxValue = true;
                vm.KeepCheckBoxValue(true);

                // The next start reads the file: the tick is kept, and the question is not shown again
                // (here no window could open) but gives the saved answer.
                ArosSettingsList.AllSettings = null;
                ArosSettingsList.Init(name);
                // These options come from the second Init with the same file name.
                var dialogs = ArosSettingsList.AllSettings.DialogsVisibilityOptions;
                Assert.False(dialogs.ShowEstimateNeedConvertedToNewQuestion.UserValue.Value);
                Assert.True(MessageDialog.ShowYesNoQuestion("Перенести сметы?", null, null, false,
                    dialogs.ShowEstimateNeedConvertedToNewQuestion, "Больше не спрашивать"));
            }
            finally
            {
                // FullPath is a non-public static property, read through reflection to find the
                // file Init used. If it is renamed, GetProperty returns null and this line throws.
                File.Delete((string)typeof(ArosSettingsList).GetProperty("FullPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
                // Restores the settings every other test expects, even after a failure.
                ArosSettingsList.AllSettings = held;
            }
        }

        /// <summary>
        /// In-memory dialog option: Save does nothing, so these tests write no file.
        /// </summary>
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

        /// <summary>
        /// Plain value holder. The untyped IOption members cast to T, so setting a value of another
        /// type throws InvalidCastException. PropertyChanged is never raised.
        /// </summary>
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
