/*
 * Static routines of Check work against an IDbConnection that the caller opens and passes in; none
 * of the shown members create, store or close that connection. Restracting trims the codificator's
 * tree to the rows reachable from its roots: a live row whose parent is gone (deleted or missing)
 * is marked deleted, and so on down.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Codificator13
{
    class Check
    {
        /// <summary>
        /// The live rows below a parent that is not live; the fixed roots of the user region are
        /// roots whatever their parent is.
        /// </summary>
        private const string QueryOrphans = "select a.id from c_path_list a where coalesce(a.xdeleted, 0) <> 1 and a.id_parent is not null " +
            "and a.id_parent <> '00000000-0000-0000-0000-000000000000' " +
            "and a.id not in ('00000040-fefe-000d-0004-000200000100', '00000000-ffff-ffff-ffff-000200000003', '00000000-ffff-ffff-ffff-000000000003') " +
            "and not exists (select 1 from c_path_list b where b.id = a.id_parent and coalesce(b.xdeleted, 0) <> 1)";

        static void Restracter(
            IDbConnection dbConnection,
            bool withoutQuestion = false)
        {
            List<object[]> rows;
            while ((rows = new List<object[]>(Getarray(dbConnection))).Count > 0)
            {
                if (!withoutQuestion && MessageBox.Show("Удалить из кодификатора " + rows.Count + " записей без родителя?", "Кодификатор", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                withoutQuestion = true;
                foreach (object[] row in rows)
                    using (IDbCommand command = dbConnection.CreateCommand())
                    {
                        command.CommandText = "update c_path_list set xdeleted = 1 where id = @id";
                        IDbDataParameter id = command.CreateParameter();
                        id.ParameterName = "@id";
                        id.Value = row[0];
                        command.Parameters.Add(id);
                        command.ExecuteNonQuery();
                    }
            }
        }

        public static void Do()
        {
        }

        public static void Restract2(IDbConnection dbConnection)
        {
            Restracter(dbConnection, true);
        }

        private static IEnumerable<object[]> Getarray(IDbConnection dbConnection)
        {
            List<object[]> rows = new List<object[]>();
            using (IDbCommand command = dbConnection.CreateCommand())
            {
                command.CommandText = QueryOrphans;
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
