// Tests for the database connection settings of EvroNix.Configurator: connection string and
// pg_dump / pg_restore arguments, from the set IsPortable chooses.
using System;
using System.IO;
using EvroNix.Configurator;
using Xunit;

namespace Enterprise.Tests
{
    public class ConfiguratorSettingsListTests
    {
        [Fact]
        public void ConnectionTextsUseTheSetChosenByIsPortable()
        {
            // A fresh file name on each run keeps runs from reading or overwriting each other's
            // settings.
            var name = "configurator-" + Guid.NewGuid() + ".xml";
            ConfiguratorSettingsList.Init(name, null);
            try
            {
                var c = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings;
                c.PortableDataBaseName.Value = "portable";
                c.ServerIpAdress.Value = "db.example";
                c.ServerPort.Value = 6432;
                c.ServerUserName.Value = "estimator";
                c.ServerPassword.Value = "pw";
                c.ServerDataBaseName.Value = "estimates";
                // With IsPortable false, the connection texts take the server host, port, user,
                // password and database name.
                c.IsPortable.Value = false;

                // StartsWith pins only the leading part of the connection string, so anything the
                // settings append after USER ID is not checked.
                Assert.StartsWith("PORT = 6432; DATABASE = estimates; HOST = db.example; PASSWORD = pw; USER ID = estimator;", c.ConnectionDbString);
                // The expected pg_dump text is matched exactly, including the double space after
                // the host, the repeated --verbose and the quoted backup path.
                Assert.Equal("--verbose -Uestimator --host db.example  --port 6432 --verbose --format=custom --blobs --exclude-table=internal_logs"
                    + " --exclude-table=login_reports --exclude-table=exceptionlogs --no-password -destimates --file=\"/tmp/a.backup\"",
                    c.PgpDumpConnectionString("/tmp/a.backup"));
                Assert.Equal("--verbose --host db.example --port 6432 --username estimator --dbname estimates --no-password --exit-on-error --no-owner \"/tmp/a.backup\"",
                    c.PgRestoreConnectionString("/tmp/a.backup"));

                // Turning IsPortable on makes the database name come from PortableDataBaseName.
                c.IsPortable.Value = true;
                Assert.Contains("DATABASE = portable;", c.ConnectionDbString);

                // A database folder inside the program's folder gives a path that exists there.
                c.PortableDataBasePath.Value = ConfiguratorSettingsList.DefaultXmlPath + "db";
                // The pull path is the database folder followed by a fixed backslash-separated
                // subpath, for example DefaultXmlPath + "db" gives DefaultXmlPath +
                // "db\ArosnetTools\PullData\pgpool.conf".
                Assert.Equal(ConfiguratorSettingsList.DefaultXmlPath + @"db\ArosnetTools\PullData\pgpool.conf", c.PortableDataBasePullPath);
            }
            finally
            {
                // The settings file is deleted from DefaultXmlPath under the unique name that was
                // passed to Init.
                File.Delete(ConfiguratorSettingsList.DefaultXmlPath + name);
            }
        }
    }
}
