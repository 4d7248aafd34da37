// The connection to the common codificator database, where the complexity classes are kept: a new
// one on each call, by the connection string "CodificatorCommon" of the application's settings.
using System.Configuration;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal static class ConnectionCovers
    {
        public static IConnectionCover CodificatorCommon
        {
            get
            {
                ConnectionStringSettings settings = System.Configuration.ConfigurationManager.ConnectionStrings["CodificatorCommon"];
                return ConnectionCover.Open(settings.ProviderName == "System.Data.SqlClient" ? DatabaseType.MsSql
                    : settings.ProviderName == "System.Data.OleDb" ? DatabaseType.Access : DatabaseType.PostgreSql, settings.ConnectionString);
            }
        }
    }
}
