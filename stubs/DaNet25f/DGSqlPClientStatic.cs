// Stands in for the missing DaNet25f library: the program's static PostgreSQL client. Its
// connection string (Npgsql form) names the program's own database; the program sets it once it
// has logged in.
namespace DaNet25f.Data
{
    public static class DGSqlPClientStatic
    {
        public static string ConnectionString { get; set; }
    }
}
