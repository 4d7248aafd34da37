// 016: the start over a database that can't be reached: the program's database opening says what is
// wrong and which connection settings to set, and hands nothing on.
using System;
using System.Net;
using System.Net.Sockets;
using ArosLeader;
using DaNet25f.Data;
using EvroNix.Configurator;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, which matters because this test swaps
    /// static settings.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class ProgramDatabaseMissingTests
    {
        [Fact]
        public void ADatabaseThatCantBeReachedIsSaidWithWhatToSet()
        {
            var held = (ConfiguratorSettingsList.AllSettings, SQLTools.Connection);
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            // Port 0 lets the system pick a free port. Stopping the listener leaves nothing on it,
            // so a connect there fails.
            int closed = ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            CaltabexConnectionManagerTests.UseDatabase("start-" + Guid.NewGuid() + ".xml",
                new NpgsqlConnectionStringBuilder(Fakes.Pg) { Host = "127.0.0.1", Port = closed, Database = "nowhere" });
            try
            {
                var ex = Assert.Throws<InvalidOperationException>(() => ProgramDatabases.Open());

                Assert.Contains("«nowhere» на 127.0.0.1:" + closed, ex.Message);
                Assert.Contains("ConfiguratorSettings.xml: IsPortable и PortableIpAdress", ex.Message);
                // The failed Open leaves SQLTools.Connection as it was, so only AllSettings is
                // restored below.
                Assert.Same(held.Item2, SQLTools.Connection);
            }
            finally
            {
                ConfiguratorSettingsList.AllSettings = held.Item1;
            }
        }
    }
}
