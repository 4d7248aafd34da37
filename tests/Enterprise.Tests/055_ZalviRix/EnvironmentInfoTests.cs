// Tests for ZalviRix.EnvironmentInfo, the machine description the logger's error reports append
// and their sender: the report holds the facts that can be read here (the machine parts 039 reads
// through WMI and gdi32 are named as missing), and a report is posted to the service address of
// the settings (a local stand-in here).
using System;
using System.IO;
using System.Reflection;
using EvroNix;
using Xunit;
using ZalviRix;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class EnvironmentInfoTests
    {
        [Fact]
        public void TheReportHoldsTheFactsThatCanBeRead()
        {
            ArosSettingsList.Init("settings-" + Guid.NewGuid() + ".xml");
            try
            {
                ArosSettingsList.AllSettings.SettingsOptions.CurrentTheme.Value = "Olive";
                ArosSettingsList.AllSettings.SettingsOptions.CurrentFont.Value = "CaltabexLageFont";
                ArosSettingsList.AllSettings.SettingsOptions.ShowToolTips.Value = true;
                var info = new EnvironmentInfo();

                var text = info.GetFormatedInfo;

                Assert.Contains("Программа: " + info.ProductName + " " + info.ProductVersion, text);
                Assert.Contains("Тема: современная оливковая, таблицы: цветная синяя, шрифт: крупный", text);
                Assert.Contains("ShowToolTips: да", text);
                Assert.Contains("AskBewforeExit: нет", text);
            }
            finally
            {
                File.Delete((string)typeof(ArosSettingsList).GetProperty("FullPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            }
        }

        [Fact]
        public void AnErrorIsPostedToTheServiceAddress()
        {
            using (var server = new StandInHttpServer("ok"))
            {
                ZalviRix.Properties.Settings.Default.ErrorReportUrl = server.Url;
                try
                {
                    new EnvironmentInfo().SendError("Текст ошибки: нет связи");
                }
                finally
                {
                    ZalviRix.Properties.Settings.Default.ErrorReportUrl = "";
                }

                Assert.Equal("POST", server.Method);
                Assert.Equal("Текст ошибки: нет связи", server.Body);
            }
        }
    }
}
