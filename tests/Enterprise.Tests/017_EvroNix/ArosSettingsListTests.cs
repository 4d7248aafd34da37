// Tests for the client settings file of EvroNix.ArosSettingsList: defaults, save and load back.
using System;
using System.IO;
using System.Reflection;
using EvroNix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// This class shares the collection because ArosSettingsList.AllSettings is a single static,
    /// replaced by every Init.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class ArosSettingsListTests
    {
        // The file Init(name) reads and Save writes, in the machine-wide application-data folder.
        static string FilePath()
        {
            // The property is static, so GetValue takes null for the instance.
            return (string)typeof(ArosSettingsList).GetProperty("FullPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void SavedValuesAreLoadedBack()
        {
            ArosSettingsList.Init("settings-" + Guid.NewGuid() + ".xml");
            try
            {
                var s = ArosSettingsList.AllSettings;
                // A fresh file starts from the defaults: port 5432 and a backup path ending in
                // "Док И\Backups".
                Assert.Equal(5432, s.BackupListOptions.Port.Value);
                Assert.EndsWith(@"\Док И\Backups", s.BackupListOptions.BackupPath.Value);

                var region = Guid.NewGuid();
                s.BackupListOptions.Port.Value = 6543;
                s.BackupListOptions.Password.Value = "секрет";
                s.ContactAsOptions.CompanyName.Value = "ООО Смета";
                s.SettingsOptions.CurrentTheme.Value = "Dark";
                s.RecalcResourcesOptions.MultiplyCoefficient.Value = 1.5;
                s.FormulaReference.SortType.Value = 2;
                s.MaterialReferenceOptions.SelectedZone.Value = 3;
                s.IndexesReference.WrapMode.Value = "Two";
                s.ClassificatorReferenceOptions.DefaultRegionId.Value = region;
                s.DialogsVisibilityOptions.ShowEstimateNeedConvertedToNewQuestion.UserValue.Value = false;
                // After Save, AllSettings is a different object holding the values read back. The
                // NotSame assert makes sure the comparisons are against the loaded copy, not the
                // edited one.
                s.Save();

                var l = ArosSettingsList.AllSettings;
                Assert.NotSame(s, l);
                Assert.Equal(6543, l.BackupListOptions.Port.Value);
                Assert.Equal("секрет", l.BackupListOptions.Password.Value);
                Assert.Equal("ООО Смета", l.ContactAsOptions.CompanyName.Value);
                Assert.Equal("Dark", l.SettingsOptions.CurrentTheme.Value);
                Assert.Equal(1.5, l.RecalcResourcesOptions.MultiplyCoefficient.Value);
                Assert.Equal(2, l.FormulaReference.SortType.Value);
                Assert.Equal(3, l.MaterialReferenceOptions.SelectedZone.Value);
                Assert.Equal("Two", l.IndexesReference.WrapMode.Value);
                Assert.Equal(region, l.ClassificatorReferenceOptions.DefaultRegionId.Value);
                Assert.False(l.DialogsVisibilityOptions.ShowEstimateNeedConvertedToNewQuestion.UserValue.Value);
            }
            finally
            {
                File.Delete(FilePath());
            }
        }

        [Fact]
        public void ADialogHiddenByTheUserIsSavedByItsOwnSaveAndNoLongerOffered()
        {
            var name = "settings-" + Guid.NewGuid() + ".xml";
            ArosSettingsList.Init(name);
            try
            {
                var dialog = ArosSettingsList.AllSettings.DialogsVisibilityOptions.ShowProgramNeedAdminRightInformation;
                Assert.True(dialog.Visibility.Value);
                dialog.UserValue.Value = false;
                // Only this dialog's own Save is called; the whole list is never saved.
                dialog.Save();
                // The next start reads the file with no settings in memory.
                ArosSettingsList.AllSettings = null;
                ArosSettingsList.Init(name);

                var dialogs = ArosSettingsList.AllSettings.DialogsVisibilityOptions;
                // The user's choice is read back, hiding that dialog. A dialog the user never
                // touched stays visible.
                Assert.False(dialogs.ShowProgramNeedAdminRightInformation.UserValue.Value);
                Assert.False(dialogs.ShowProgramNeedAdminRightInformation.Visibility.Value);
                Assert.True(dialogs.ShowEstimateNeedConvertedToNewQuestion.Visibility.Value);
            }
            finally
            {
                File.Delete(FilePath());
            }
        }

        [Fact]
        public void UnreadableFileIsReplacedByDefaults()
        {
            var name = "settings-" + Guid.NewGuid() + ".xml";
            ArosSettingsList.Init(name);
            try
            {
                // The file is overwritten with text that is not valid XML.
                File.WriteAllText(FilePath(), "<broken");
                ArosSettingsList.Init(name);

                // Init recovers with a full set of defaults: every setting is present, and the
                // backup count is back to 3.
                Assert.All(ArosSettingsList.AllSettings.Settings, Assert.NotNull);
                Assert.Equal(3, ArosSettingsList.AllSettings.BackupListOptions.CountOfStoredBackups.Value);
            }
            finally
            {
                File.Delete(FilePath());
            }
        }
    }
}
