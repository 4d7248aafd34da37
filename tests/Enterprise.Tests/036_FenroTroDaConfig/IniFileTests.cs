// Tests for the per-user XML settings file FenroTro.DaConfig.IniFile: values saved and read back.
using System;
using System.Collections.Generic;
using System.IO;
using FenroTro.DaConfig;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test writes its own temporary file. xUnit makes a new instance for each test, so the
    /// Guid in path keeps the tests apart, and Dispose removes the file.
    /// </summary>
    public class IniFileTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N") + ".config");

        public void Dispose() { File.Delete(path); }

        [Fact]
        public void ValuesAreSavedAndReadBack()
        {
            var ini = new IniFile(path);
            // Setting Value writes the file at once: nothing else saves before the second IniFile
            // reads it.
            new IniFile.IntConfigItem(ini, "Width", 5).Value = 7;
            new IniFile.DoubleConfigItem(ini, "Scale", 1).Value = 0.1;
            new IniFile.EnumConfigItem<DayOfWeek>(ini, "Day", DayOfWeek.Monday).Value = DayOfWeek.Friday;
            // Backslashes, XML markup characters and text shaped like an XML name escape must all
            // come back unchanged.
            new IniFile.StringConfigItem(ini, "Folder", "").Value = @"C:\a_x0041_b <&>";
            new IniFile.QueueConfigItem(ini, "Recent", new Queue<string>()).Value = new Queue<string>(new[] { "a_x0020_b", "c" });

            // A fresh IniFile on the same path sees only what the file holds.
            var again = new IniFile(path);
            Assert.Equal(7, new IniFile.IntConfigItem(again, "Width", 5).Value);
            Assert.Equal(0.1, new IniFile.DoubleConfigItem(again, "Scale", 1).Value);
            Assert.Equal(DayOfWeek.Friday, new IniFile.EnumConfigItem<DayOfWeek>(again, "Day", DayOfWeek.Monday).Value);
            Assert.Equal(@"C:\a_x0041_b <&>", new IniFile.StringConfigItem(again, "Folder", "").Value);
            Assert.Equal(new[] { "a_x0020_b", "c" }, new IniFile.QueueConfigItem(again, "Recent", new Queue<string>()).Value);
        }

        [Fact]
        public void QueueReadFromTheFileSurvivesTheNextSave()
        {
            var ini = new IniFile(path);
            new IniFile.QueueConfigItem(ini, "Recent", new Queue<string>()).Value = new Queue<string>(new[] { "x" });

            var again = new IniFile(path);
            // Declaring the item makes this IniFile load the queue from the file without setting
            // it.
            new IniFile.QueueConfigItem(again, "Recent", new Queue<string>());
            // Saving another value rewrites the whole file, so the queue that was only read must
            // be written again with it.
            new IniFile.IntConfigItem(again, "Width", 5).Value = 7;

            Assert.Equal(new[] { "x" }, new IniFile.QueueConfigItem(new IniFile(path), "Recent", new Queue<string>()).Value);
        }

        [Fact]
        public void DefaultsAreNotWrittenUnlessMandatory()
        {
            var ini = new IniFile(path);
            // The last argument marks the item mandatory, so its default true is written even
            // though it is never set.
            new IniFile.BooleanConfigItem(ini, "Shown", true, true);
            // Setting a value equal to its default 5 writes nothing, so Width must not appear in
            // the file.
            new IniFile.IntConfigItem(ini, "Width", 5).Value = 5;

            string text = File.ReadAllText(path);
            Assert.Contains("<Shown>true</Shown>", text);
            Assert.DoesNotContain("Width", text);
        }

        [Fact]
        public void MalformedFileLeavesDefaults()
        {
            // With truncated XML, reading must not throw, and the item keeps its default.
            File.WriteAllText(path, "<Config><Width>7");
            Assert.Equal(5, new IniFile.IntConfigItem(new IniFile(path), "Width", 5).Value);
        }

        [Fact]
        public void DefaultFileLiesInAPerUserFolderNamedAfterTheProgram()
        {
            // The parameterless constructor picks the path itself, and the assertions expect its
            // folder to exist already.
            string file = new IniFile().File;
            string folder = Path.GetDirectoryName(file);

            Assert.True(Directory.Exists(folder));
            // The file is named after its folder plus .config, and the folder lies inside the
            // user's roaming application data.
            Assert.Equal(Path.GetFileName(folder) + ".config", Path.GetFileName(file));
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
        }
    }
}
