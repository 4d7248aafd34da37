// Stands in for the missing CaltabexDatabase.Postgresql library: the tables under an act.
namespace CaltabexDatabase.Postgresql.Estimate.Select.Act
{
    public static class SubActDatabaseCommandPostgresql
    {
        public const string SubAct = "SubAct";
        public const string Component = "Component";
        public const string SubComponent = "SubComponent";
        public const string Resource = "Resource";
    }
}
