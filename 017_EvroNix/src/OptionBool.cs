/*
 * A bool option whose value is given as a ValueBool.
 */
using System.Runtime.Serialization;

namespace EvroNix
{
    [DataContract]
    class OptionBool : Option<bool>
    {
    }
}
