/*
 * A string option that the settings editor shows read-only, such as a dialog's description.
 */
using System.Runtime.Serialization;

namespace EvroNix
{
    [DataContract]
    class NonEditableStringOption : Option<string>
    {
    }
}
