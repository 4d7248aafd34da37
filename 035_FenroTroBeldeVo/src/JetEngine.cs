/*
 * Provides a database-engine wrapper derived from Application. When creating its OLE object fails,
 * it builds a Library from DefaultServer, locks the server that engine_oleunique returns for that
 * Library's Id, and registers itself with Library.
 */
namespace FenroTro.BeldeVo
{
    using System;
    using FenroTro.DaSystem;
    using FenroTro.DaSystem.API_Dll;
    using FenroTro.DaData;
    using FenroTro.DaData.DaAccess;

    #region Engine Jet

    public class JetEngine : Application
    {
        Library tempServer;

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
        }
        #endregion Release

        public void CompactDatabase(string src, string dst)
        {
        }
        public void CompactDatabaseTypical(string srcFile, string srcPassword)
        {
        }
    }

    #endregion Engine Jet
}
