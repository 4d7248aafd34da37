/*
 * Writes a reference's row (the named columns of the row with the key) and runs a reference
 * procedure with a command's parameters, on the program's database.
 */
using System.Linq;
using DaNet25f.Data;

namespace ArosLeader.ViewModel
{
    public static class ArosDbExecutes
    {
        public static void ExecRefbookUpdate(SprPipe refbook, (string Name, object Value) key, params (string Name, object Value)[] values)
        {
            var sql = "UPDATE [" + refbook.GetEntityName() + "] SET "
                      + string.Join(", ", values.Select(v => "[" + v.Name + "] = @" + v.Name))
                      + " WHERE [" + key.Name + "] = @" + key.Name;
            var parameters = values.Concat(new[] { key }).Cast<object>();
            SQLTools.Connection.NonQuerySelect(sql, ArosDbExtention.Parameters(parameters), reader => 0);
        }

        public static void ExecuteSpr(string sql, RefbookCommand command)
        {
            SQLTools.Connection.NonQuerySelect(sql, ArosDbExtention.Parameters(new object[] { command }), reader => 0);
        }
    }
}
