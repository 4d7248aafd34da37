// Stands in for the missing CaltabexDatabase library: the connection to the codificator that prices a project's work links.
using System;

namespace CaltabexDatabase
{
    public class IE_CodificatorForWork_Connection : ReferenceConnection
    {
        public IE_CodificatorForWork_Connection(int projectIndex) : base(Guid.Empty, CachingTime.FastAction)
        {
        }
    }
}
