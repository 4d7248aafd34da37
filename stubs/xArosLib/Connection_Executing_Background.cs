// Stands in for the missing xArosLib library: IConnection_Executing_Background over a connection
// cover. The stand-in reads the rows on the caller's thread, so each run has ended when Execute
// returns.
using System;
using System.Data;
using FenroTro.DaData;

namespace xArosLib.Db
{
    public class Connection_Executing_Background : IConnection_Executing_Background
    {
        private readonly IConnectionCover _cover;

        public Connection_Executing_Background(IConnectionCover cover)
        {
            _cover = cover;
        }

        public IBackgroundExecuter Execute(string sql, Func<object[], bool> onRecord, Action onEnd)
        {
            foreach (DataRow row in _cover.Query(sql).Rows)
                if (!onRecord(row.ItemArray))
                    break;
            onEnd?.Invoke();
            return new Finished();
        }

        private class Finished : IBackgroundExecuter
        {
            public bool IsBusy => false;
        }
    }
}
