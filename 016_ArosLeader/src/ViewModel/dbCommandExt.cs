/*
 * Makes a reference's database command from its kind and its (name, value) parameters.
 */
using System.Collections.Generic;
using System.Linq;

namespace ArosLeader.ViewModel
{
    public static class dbCommandExt
    {
        public static RefbookCommand Exec(dbDevisor kind, params (string Name, object Value)[] parameters)
        {
            return new RefbookCommand(kind, parameters.Select(p => new KeyValuePair<string, object>(p.Name, p.Value)).ToList());
        }
    }
}
