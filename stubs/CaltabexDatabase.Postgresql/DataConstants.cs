// Stands in for the missing CaltabexDatabase.Postgresql library: names the table of a record kind.
namespace CaltabexDatabase.Postgresql
{
    public static class DataConstants
    {
        public static string GetRecordTableName(ClassTable recordType)
        {
            return recordType.TableName;
        }
    }
}
