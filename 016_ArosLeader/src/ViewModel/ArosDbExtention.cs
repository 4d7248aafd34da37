/*
 * Runs SQL on the program's database (DaNet25f's SQLTools.Connection) with named parameters given
 * as (name, value) pairs or as dbCommandExt commands (their pairs); the scalar form gives the first
 * column of the first row.
 */
using System.Collections.Generic;
using DaNet25f.Data;

namespace ArosLeader.ViewModel
{
    public static class ArosDbExtention
    {
        public static void ExecuteNoneQuery(string sql, params object[] parameters)
        {
            SQLTools.Connection.NonQuerySelect(sql, Parameters(parameters), reader => 0);
        }

        public static T ExecuteScalar<T>(string sql, params object[] parameters)
        {
            return SQLTools.Connection.SimpleSelect(sql, Parameters(parameters),
                reader => reader.Read() && !reader.IsDBNull(0) ? (T)reader.GetValue(0) : default(T));
        }

        private static Dictionary<string, object> Parameters(IEnumerable<object> parameters)
        {
            var result = new Dictionary<string, object>();
            foreach (var parameter in parameters)
            {
                var command = parameter as RefbookCommand;
                if (command != null)
                {
                    foreach (var pair in command.Parameters)
                        result[Name(pair.Key)] = pair.Value;
                    continue;
                }
                var named = (System.Runtime.CompilerServices.ITuple)parameter;
                result[Name((string)named[0])] = named[1];
            }
            return result;
        }

        private static string Name(string name)
        {
            return name.StartsWith("@") ? name : "@" + name;
        }
    }
}
