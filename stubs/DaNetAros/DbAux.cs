// Stands in for the missing DaNetAros library: makes the OLE DB connections to the codificator
// databases; they open when a statement runs.
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace DaNetAros
{
    public static class DbAux
    {
        public static IDbConnection CreateConnection(string connectionString) => new OleDbConnection(connectionString);

        /// <summary>The common codificator database (setting DaNetAros.Database) on the server.</summary>
        public static IDbConnection CreateInnovacionConnection(string serverName) =>
            CreateConnection(new OleDbConnectionStringBuilder
            {
                Provider = "SQLOLEDB",
                DataSource = serverName,
                ["database"] = ConfigurationManager.AppSettings["DaNetAros.Database"],
                ["User ID"] = ConfigurationManager.AppSettings["DaNetAros.UserId"],
                ["Password"] = GlobalConstants.I.Secret
            }.ConnectionString);
    }
}
