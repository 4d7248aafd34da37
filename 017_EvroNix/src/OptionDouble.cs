/*
 * A double option whose value is given as a ValueDouble.
 */
using System.Runtime.Serialization;

namespace EvroNix
{
    [DataContract]
    class OptionDouble : Option<double>
    {
        /// <summary>
        /// The check the settings editor applies to typed input; not saved.
        /// </summary>
        public DoubleFormatValidationRule ValidationRule { get; set; }
    }
}
