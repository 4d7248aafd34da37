// Stands in for the missing ArosCommon library: a counterpart of a contract (contractor or customer).
// The name is spelt with a Cyrillic С, as the callers spell it.
using System;

namespace ArosCommon
{
    public interface IСounterpart
    {
        Guid Id { get; }

        string Name { get; }

        string Inn { get; }

        string Kpp { get; }
    }
}
