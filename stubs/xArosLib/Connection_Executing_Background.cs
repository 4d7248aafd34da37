// Stands in for the missing xArosLib library: IConnection_Executing_Background over a connection
// cover. The stand-in reads the rows on the caller's thread, so each run has ended when Execute
// returns.
using System;
using System.Collections.Generic;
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

        public IBackgroundExecuter Execute(string sql, Func<object[], bool> onRecord, Action onEnd) => Execute(sql, null, onRecord, onEnd);

        public IBackgroundExecuter Execute(string sql, Dictionary<string, object> parameters, Func<object[], bool> onRecord, Action onEnd)
        {
            DataTable table = new DataTable();
            _cover.SimpleSelect(sql, parameters, r => { table.Load(r); return 0; });
            foreach (DataRow row in table.Rows)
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
