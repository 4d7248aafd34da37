// Stands in for the missing xArosLib library: a connection that runs a query and hands each row to
// a callback, then calls the end callback.
using System;
using System.Collections.Generic;

namespace xArosLib.Db
{
    public interface IConnection_Executing_Background
    {
        /// <param name="onRecord">Gets each row's values; false stops the reading.</param>
        IBackgroundExecuter Execute(string sql, Func<object[], bool> onRecord, Action onEnd);

        /// <summary>The same with the query's parameters by name (null: none).</summary>
        IBackgroundExecuter Execute(string sql, Dictionary<string, object> parameters, Func<object[], bool> onRecord, Action onEnd);
    }
}
