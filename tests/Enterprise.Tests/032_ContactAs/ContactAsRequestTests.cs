// Tests for the contact request form of 032_ContactAs over the program's own contact options
// (EvroNix's settings list): OK posts the form-encoded fields to the address in the options (a
// local stand-in here) and writes the contacts to the settings file; a failed send keeps the
// dialog open and changes nothing.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ContactAs;
using EvroNix;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class ContactAsRequestTests : IDisposable
    {
        // The settings file Init wrote goes with the test.
        public void Dispose() => File.Delete((string)typeof(ArosSettingsList)
            .GetProperty("FullPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

        static VmContactAsRequest Request(string url, string companyName = "")
        {
            ArosSettingsList.Init("contacts-" + Guid.NewGuid() + ".xml");
            ArosSettingsList.AllSettings.ContactAsOptions.CompanyName.Value = companyName;
            var contacts = ArosSettingsList.AllSettings.ContactAsOptions;
            contacts.Items.First(o => o.Name == "RequestUrl").Value = url;
            return new VmContactAsRequest(contacts, null);
        }

        [Fact]
        public void OkPostsTheFieldsAndSavesTheContacts()
        {
            using (var server = new StandInHttpServer("ok"))
            {
                var vm = Request(server.Url, "ООО Ромашка");
                vm.City = "Москва";
                vm.Message = "Цена & сроки";

                vm.OkCommand.Execute(null);

                Assert.True(vm.DialogResult);
                Assert.Equal("POST", server.Method);
                Assert.Contains("CompanyName=" + Uri.EscapeDataString("ООО Ромашка") + "&", server.Body);
                Assert.EndsWith("Message=" + Uri.EscapeDataString("Цена & сроки"), server.Body);
                // Save wrote the settings file, and the list was read back from it.
                Assert.Equal("Москва", ArosSettingsList.AllSettings.ContactAsOptions.City.Value);
                Assert.Contains("Москва", File.ReadAllText((string)typeof(ArosSettingsList)
                    .GetProperty("FullPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)));
            }
        }

        [Fact]
        public void AFailedSendKeepsTheDialogOpen()
        {
            var vm = Request("http://localhost:1/");
            vm.City = "Тверь";

            vm.OkCommand.Execute(null);

            Assert.Null(vm.DialogResult);
            Assert.StartsWith("Не удалось отправить заявку", vm.Comment);
            Assert.NotEqual("Тверь", ArosSettingsList.AllSettings.ContactAsOptions.City.Value);
        }
    }
}
