// Stands in for the missing DaNetAros library: the server, the databases and the password of the
// codificator databases, read from the application's settings (appSettings DaNetAros.ServerName,
// DaNetAros.Database, DaNetAros.Database.<table>, DaNetAros.UserId, DaNetAros.Secret).
using System.Configuration;
using static CommonTypes.Environment.Enums;

namespace DaNetAros
{
    public class GlobalConstants
    {
        public static GlobalConstants I { get; } = new GlobalConstants();

        public string ServerName => ConfigurationManager.AppSettings["DaNetAros.ServerName"];

        public string Secret => ConfigurationManager.AppSettings["DaNetAros.Secret"];

        /// <summary>The database that holds the table: its own setting, else the common one.</summary>
        public string DatabaseName(Tables table) =>
            ConfigurationManager.AppSettings["DaNetAros.Database." + table] ?? ConfigurationManager.AppSettings["DaNetAros.Database"];

        /// <summary>
        /// The script run on a new connection before the query (setting DaNetAros.DynaArosDefinition);
        /// by default it has the server count the rows the following statements touch.
        /// </summary>
        public static string GetDynaArosDefinition() =>
            ConfigurationManager.AppSettings["DaNetAros.DynaArosDefinition"] ?? "SET NOCOUNT OFF";
    }
}
