/*
 * Static dictionary shared across the process, mapping any object key to a flag.
 */
using System.Collections.Generic;

namespace Codificator13.ViewModel
{
    class Cash
    {
        public static Dictionary<object, bool> Dict = new Dictionary<object, bool>();
    }
}
