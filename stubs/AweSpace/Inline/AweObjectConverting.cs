// Stands in for the missing AweSpace library: the converter of one kind of old record: appends the record under a parent and
// its position under the new record.
using System;

namespace AweSpace.Inline
{
    public abstract class AweObjectConverting
    {
        public abstract Guid Append(Guid parentId);

        public abstract void AppendPosition(Guid recId);
    }
}
