// Stands in for the missing DaNet25f library: runs a stored procedure of the program's database
// (SQLTools.Connection) with the given arguments (@p0, @p1, ...) and gives its first row, each
// column a member of the result; null when there is no row.
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace DaNet25f.Data
{
    public static class dbworking
    {
        public static dynamic ExecureGetScalar(string schema, string procedure, params object[] arguments)
        {
            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < arguments.Length; i++)
                parameters["@p" + i] = arguments[i];
            var sql = "EXEC [" + schema + "].[" + procedure + "] " + string.Join(", ", parameters.Keys);
            return SQLTools.Connection.SimpleSelect(sql, parameters, reader =>
            {
                if (!reader.Read())
                    return null;
                IDictionary<string, object> row = new ExpandoObject();
                foreach (var i in Enumerable.Range(0, reader.FieldCount))
                    row[reader.GetName(i)] = reader.GetValue(i);
                return (object)row;
            });
        }
    }
}
