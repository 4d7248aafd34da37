/*
 * Writes a reference's row (the named columns of the row with the key) and runs a reference
 * procedure with a command's parameters, on the program's database.
 */
using System.Linq;

namespace ArosLeader.ViewModel
{
    public static class ArosDbExecutes
    {
        public static void ExecRefbookUpdate(SprPipe refbook, (string Name, object Value) key, params (string Name, object Value)[] values)
        {
            var sql = "UPDATE [" + refbook.GetEntityName() + "] SET "
                      + string.Join(", ", values.Select(v => "[" + v.Name + "] = @" + v.Name))
                      + " WHERE [" + key.Name + "] = @" + key.Name;
            ArosDbExtention.ExecuteNoneQuery(sql, values.Concat(new[] { key }).Cast<object>().ToArray());
        }

        public static void ExecuteSpr(string sql, RefbookCommand command)
        {
            ArosDbExtention.ExecuteNoneQuery(sql, command);
        }
    }
}
