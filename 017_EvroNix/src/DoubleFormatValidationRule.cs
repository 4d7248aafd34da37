/*
 * The input rule of a double option in the settings editor: the smallest value it accepts.
 */
namespace EvroNix
{
    class DoubleFormatValidationRule
    {
        public double MinValue { get; set; }
    }
}
