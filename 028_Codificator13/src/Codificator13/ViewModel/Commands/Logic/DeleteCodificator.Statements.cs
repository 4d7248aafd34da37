// The rest of the deletions of DeleteCodificator.cs: how a header's statements are run, and how a
// region's or a year's list of ids is deleted.
using System;
using System.Collections.Generic;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal partial class DeleteHeader
    {
        /// <summary>
        /// Runs the deletion on the connection given, or on a new one to the common codificator
        /// database: first the action, then the inserts, then each statement on its own connection
        /// or on that one.
        /// </summary>
        private void Exec(IConnectionCover connection, Action<IConnectionCover> action, IAction[] inserts, params (IConnectionCover Cover, string Sql, Dictionary<string, object> Parameters)[] statements)
        {
            using (IConnectionCover own = connection == null ? ConnectionCovers.CodificatorCommon : null)
            {
                IConnectionCover cover = connection ?? own;
                action(cover);
                foreach (IAction insert in inserts)
                    insert.Run(cover);
                foreach ((IConnectionCover Cover, string Sql, Dictionary<string, object> Parameters) statement in statements)
                    (statement.Cover ?? cover).NonQuery(statement.Sql, statement.Parameters);
            }
        }
    }

    internal partial class DeleteRegion : DeleteByList
    {
    }

    internal partial class DeleteYear : DeleteByList
    {
    }

    /// <summary>
    /// A deletion of a precomputed list of ids from the complexity classes (арсу_сложность).
    /// </summary>
    internal abstract class DeleteByList
    {
        protected static void DeleteAll(IConnectionCover cover, Guid[] ids)
        {
            foreach (Guid id in ids)
                cover.NonQuery("delete from арсу_сложность where Id = @Id", new Dictionary<string, object> { { "Id", id.ToByteArray() } });
        }
    }
}
