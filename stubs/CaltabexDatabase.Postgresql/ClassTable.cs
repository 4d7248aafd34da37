// Stands in for the missing CaltabexDatabase.Postgresql library: a table of the estimate database.
namespace CaltabexDatabase.Postgresql
{
    public class ClassTable
    {
        public ClassTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; private set; }
    }
}
