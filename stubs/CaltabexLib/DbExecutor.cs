// Stands in for the missing CaltabexLib library: runs a select on the program's database.
using DaNet25f.Data;

namespace CaltabexLib.Data
{
    public static class DbExecutor
    {
        public static DbSelection ExecuteSel(string sql) => new DbSelection(SQLTools.Query(sql));
    }
}
