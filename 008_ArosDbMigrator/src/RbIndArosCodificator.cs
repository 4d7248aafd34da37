/*
 * Makes a codifier base file: a new Access (.mdb) file through Jet's ADOX catalog (late-bound COM,
 * Windows only), then the given tables in it.
 */
using System;
using System.Collections.Generic;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;

namespace ArosDbMigrator
{
    internal static class RbIndArosCodificator
    {
        internal static void CrateDatabaseFile(string path, List<IDatabaseStructureTable> tables)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
            Type catalog = Environment.OSVersion.Platform == PlatformID.Win32NT ? Type.GetTypeFromProgID("ADOX.Catalog") : null;
            if (catalog == null)
                throw new PlatformNotSupportedException("Jet (ADOX) is not here to make " + path);
            catalog.InvokeMember("Create", System.Reflection.BindingFlags.InvokeMethod, null, Activator.CreateInstance(catalog), new object[] { connectionString });
            using (ConnectionCover cover = ConnectionCover.Open(DatabaseType.Access, connectionString))
                foreach (IDatabaseStructureTable table in tables)
                    cover.Execute(SqlDialect.CreateTable(DatabaseType.Access, table));
        }
    }
}
