/*
 * A int option whose value is given as a ValueInt.
 */
using System.Runtime.Serialization;

namespace EvroNix
{
    [DataContract]
    class OptionInt : Option<int>
    {
    }
}
