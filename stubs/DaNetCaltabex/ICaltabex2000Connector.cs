// Stands in for the missing DaNetCaltabex library: the lookups an old estimate makes while it is converted: staff by id and the
// line endings of an estimate.
using System.Collections.Generic;

namespace DaNetCaltabex
{
    public interface ICaltabex2000Connector
    {
        string StaffFromId(int id);

        string RefTypeFromId(int id);

        IEnumerable<ICaltabex2000LineEndingRecord> GetLineEndings(int id);
    }
}
