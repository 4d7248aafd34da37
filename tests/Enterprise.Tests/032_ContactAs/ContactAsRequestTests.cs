// Tests for the contact request form of 032_ContactAs: OK posts the form-encoded fields to the
// address in the contact options (a local stand-in here) and keeps the contacts; a failed send
// keeps the dialog open.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ContactAs;
using SettingsInterfaces;
using Xunit;

namespace Enterprise.Tests
{
    public class ContactAsRequestTests
    {
        [Fact]
        public void OkPostsTheFieldsAndKeepsTheContacts()
        {
            using (var server = new StandInHttpServer("ok"))
            {
                var contacts = new Contacts(server.Url);
                contacts.CompanyName.Value = "ООО Ромашка";
                var vm = new VmContactAsRequest(contacts, null) { City = "Москва", Message = "Цена & сроки" };

                vm.OkCommand.Execute(null);

                Assert.True(vm.DialogResult);
                Assert.Equal("POST", server.Method);
                Assert.Contains("CompanyName=" + Uri.EscapeDataString("ООО Ромашка") + "&", server.Body);
                Assert.EndsWith("Message=" + Uri.EscapeDataString("Цена & сроки"), server.Body);
                Assert.Equal("Москва", contacts.City.Value);
                Assert.True(contacts.Saved);
            }
        }

        [Fact]
        public void AFailedSendKeepsTheDialogOpen()
        {
            var contacts = new Contacts("http://localhost:1/");
            var vm = new VmContactAsRequest(contacts, null) { City = "Москва" };

            vm.OkCommand.Execute(null);

            Assert.Null(vm.DialogResult);
            Assert.StartsWith("Не удалось отправить заявку", vm.Comment);
            Assert.Equal("", contacts.City.Value);
        }

        class Contacts : IContactAsOptionContainer
        {
            public Contacts(string url)
            {
                Items = new IOption[] { CompanyName, City, Email, Telefon, Contact, new Text("RequestUrl", url) };
            }

            public bool Saved { get; private set; }
            public string Name { get; set; }
            public IEnumerable<IOption> Items { get; }
            public IOption<string> CompanyName { get; } = new Text("CompanyName", "");
            public IOption<string> City { get; } = new Text("City", "");
            public IOption<string> Email { get; } = new Text("Email", "");
            public IOption<string> Telefon { get; } = new Text("Telefon", "");
            public IOption<string> Contact { get; } = new Text("Contact", "");
            public void Save() => Saved = true;
        }

        class Text : IOption<string>
        {
            public Text(string name, string value) { Name = name; Value = value; }

            public string Name { get; set; }
            public string Value { get; set; }
            public string DefaultValue { get; set; }
            object IOption.Value { get => Value; set => Value = (string)value; }
            object IOption.DefaultValue { get => DefaultValue; set => DefaultValue = (string)value; }
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
