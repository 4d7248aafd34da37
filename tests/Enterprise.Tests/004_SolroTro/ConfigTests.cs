// Tests for the bundled-server paths computed by SolroTro.Config.
using System.IO;
using SolroTro;
using Xunit;

namespace Enterprise.Tests
{
    public class SolroTroConfigTests
    {
        [Fact]
        public void ServerPathsLieBesideTheStartupFolder()
        {
            // The expected server folder is built from the parent of StartupPath, so the bundled
            // server lies beside the startup folder rather than inside it.
            var server = Path.Combine(Path.GetDirectoryName(Config.StartupPath), "costruction-posgesql", "pgsql95");

            Assert.Equal(server, Config.WorkingDirectoryPath);
            // Both sides go through GetFullPath, so separators or relative parts in PgCtlFullPath
            // do not matter.
            Assert.Equal(Path.GetFullPath(Path.Combine(server, "bin", "pg_ctl")), Path.GetFullPath(Config.PgCtlFullPath));
            Assert.Equal(Path.Combine(server, "data"), Config.ConnectionDbString);
        }
    }
}
