// The connection to the common codificator database, where the complexity classes are kept: a new
// one on each call, by the connection string "CodificatorCommon" of the application's settings, else
// by the one the program sets at start from its connection settings (PostgreSQL).
using System.Configuration;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;

namespace Codificator13.ViewModel.Commands.Logic
{
    public static class ConnectionCovers
    {
        public static string ConnectionString { get; set; }

        public static IConnectionCover CodificatorCommon
        {
            get
            {
                ConnectionStringSettings settings = System.Configuration.ConfigurationManager.ConnectionStrings["CodificatorCommon"];
                if (settings == null)
                    return ConnectionCover.Open(DatabaseType.PostgreSql, ConnectionString);
                return ConnectionCover.Open(settings.ProviderName == "System.Data.SqlClient" ? DatabaseType.MsSql
                    : settings.ProviderName == "System.Data.OleDb" ? DatabaseType.Access : DatabaseType.PostgreSql, settings.ConnectionString);
            }
        }
    }
}
