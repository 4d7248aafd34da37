/*
 * Provides a database-engine wrapper derived from Application. When creating its OLE object fails,
 * it builds a Library from DefaultServer, locks the server that engine_oleunique returns for that
 * Library's Id, and registers itself with Library.
 */
namespace FenroTro.BeldeVo
{
    using System;
    using FenroTro.DaSystem;
    using FenroTro.DaData;
    using FenroTro.DaData.DaAccess;

    #region Engine Jet

    public class JetEngine : Application
    {
        Library tempServer;

        /// <summary>
        /// The Jet replication engine ("JRO.JetEngine"), which compacts Access databases.
        /// </summary>
        public JetEngine() : base("JRO.JetEngine")
        {
        }

        #region Unique
        protected override void CreateOleObjectUnsuccessful(Exception E)
        {
            tempServer = new Library(DefaultServer);
            Application server = this.engine_oleunique(tempServer.Id);
            server.Lock();
            // A new Id is drawn for this wrapper only when the temporary Library's Id is
            // non-empty, and this happens before Library.Add registers the wrapper.
            if (tempServer.Id != Guid.Empty) this.Id = Guid.NewGuid();
            Library.Add(this, true);
        }
        #endregion Unique

        #region Release
        protected override void Release()
        {
            base.Release();
        }
        #endregion Release

        const string Provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        /// <summary>
        /// Both sides are connection strings (Provider=...;Data Source=...).
        /// </summary>
        public void CompactDatabase(string src, string dst)
        {
            InvokeMethod("CompactDatabase", Engine, new object[] { src, dst });
        }
        /// <summary>
        /// Compacts the file into a temporary one (keeping its password) and puts that in its place.
        /// </summary>
        public void CompactDatabaseTypical(string srcFile, string srcPassword)
        {
            string password = string.IsNullOrEmpty(srcPassword) ? "" : ";Jet OLEDB:Database Password=" + srcPassword;
            string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
            CompactDatabase(Provider + srcFile + password, Provider + temp + password);
            System.IO.File.Copy(temp, srcFile, true);
            System.IO.File.Delete(temp);
        }
    }

    #endregion Engine Jet
}
