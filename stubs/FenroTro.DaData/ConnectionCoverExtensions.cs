// Stands in for the missing FenroTro.DaData library: what the codificator's deletions (028) ask of
// any cover. The kinds of data and the server's value are those a ConnectionCover keeps (none for
// other covers); NonQuery runs through NonQuerySelect, so LastAffectedRows counts its rows.
using System.Collections.Generic;

namespace FenroTro.DaData
{
    public static class ConnectionCoverExtensions
    {
        extension(IConnectionCover cover)
        {
            public CareerCoefType CareerCoefType => (cover as ConnectionCover)?.CareerCoefType ?? default(CareerCoefType);

            public object CurrentValueFromServer => (cover as ConnectionCover)?.CurrentValueFromServer;

            public void NonQuery(string sql, Dictionary<string, object> parameters = null)
            {
                cover.NonQuerySelect(sql, parameters ?? new Dictionary<string, object>(), reader => 0);
            }
        }
    }
}
