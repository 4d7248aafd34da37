// Stands in for the missing CaltabexDatabase.Postgresql library: the act table.
namespace CaltabexDatabase.Postgresql.Estimate.Select.Act
{
    public static class ActDatabaseCommandPostgresql
    {
        public const string Act = "Act";
    }
}
