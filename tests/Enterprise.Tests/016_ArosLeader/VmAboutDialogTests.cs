// 016: the about box shows the database profile in use, takes the portable flag from the
// connection settings, and a site command without an address is logged, not thrown.
using System;
using System.IO;
using ArosLeader.About;
using EvroNix.Configurator;
using Xunit;

namespace Enterprise.Tests
{
    public class VmAboutDialogTests
    {
        [Fact]
        public void TheServerProfileInUseIsShown()
        {
            // A unique settings file name. The finally block deletes the file whether or not the
            // asserts pass.
            var name = "about-" + Guid.NewGuid() + ".xml";
            ConfiguratorSettingsList.Init(name, null);
            try
            {
                var c = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings;
                c.IsPortable.Value = false;
                c.ServerUserName.Value = "estimator";
                c.ServerDataBaseName.Value = "estimates";
                c.ServerIpAdress.Value = "localhost";
                var vm = new VmAboutDialog(ConfiguratorSettingsList.AllSettings);

                Assert.False(vm.IsPortable);
                Assert.Equal("estimator", vm.UserName);
                Assert.Equal("estimates", vm.DataBaseName);
                Assert.Equal("localhost", vm.IpAdress);

                // The view model was built before this change, yet it follows the settings: it now
                // reports portable, with the portable address.
                c.IsPortable.Value = true;
                Assert.True(vm.IsPortable);
                Assert.Equal(c.PortableIpAdress.Value, vm.IpAdress);
            }
            finally
            {
                File.Delete(ConfiguratorSettingsList.DefaultXmlPath + name);
            }
        }

        [Fact]
        public void GoingToASiteWithNoAddressSetIsLoggedNotThrown()
        {
            // With no settings at all, the commands can still run. The test passes as long as
            // neither Execute throws.
            var vm = new VmAboutDialog(null);

            Assert.True(vm.GoToSiteCommand.CanExecute(null));
            vm.GoToSiteCommand.Execute(null);
            vm.GoToLicenseCommand.Execute(null);
        }
    }
}
