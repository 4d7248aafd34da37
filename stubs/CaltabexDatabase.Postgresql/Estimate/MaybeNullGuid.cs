// Stands in for the missing CaltabexDatabase.Postgresql library: an id that may be absent, usable as a
// dictionary key (a null Guid? cannot be one).
using System;

namespace CaltabexDatabase.Postgresql.Estimate
{
    public struct MaybeNullGuid
    {
        public MaybeNullGuid(Guid? value)
        {
            Value = value;
        }

        public Guid? Value { get; }
    }
}
