/*
 * A database command of a reference: what it does (run a procedure, record a change) and its named
 * parameters.
 */
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public class RefbookCommand
    {
        public RefbookCommand(dbDevisor kind, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            Kind = kind;
            Parameters = parameters;
        }

        public dbDevisor Kind { get; private set; }

        public IEnumerable<KeyValuePair<string, object>> Parameters { get; private set; }
    }
}
