// Stands in for the missing FenroTro.DaData library: the kind of database behind a connection
// (the program's own PostgreSQL, MS SQL Server, or an Access/Jet file).
namespace FenroTro.DaData.Engine.Enums
{
    public enum DatabaseType
    {
        PostgreSql,
        MsSql,
        Access
    }
}
