// Stands in for the missing CaltabexDatabase.Postgresql library: finds the table of a record kind.
using System.Linq;
using System.Reflection;

namespace CaltabexDatabase.Postgresql
{
    public static class DatabaseRecords
    {
        /// <summary>
        /// The registered table of that name, or a table of that name when none is registered.
        /// </summary>
        public static ClassTable GetDatabaseRecordType(string tableName)
        {
            return typeof(UnrevealedFieldCompletedCommand).GetFields(BindingFlags.Static | BindingFlags.Public)
                       .Select(field => field.GetValue(null) as ClassTable)
                       .FirstOrDefault(table => table != null && table.TableName == tableName)
                   ?? new ClassTable(tableName);
        }
    }
}
