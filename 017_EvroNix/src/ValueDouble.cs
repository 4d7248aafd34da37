/*
 * A double value for an OptionDouble, turned into the double when assigned.
 */
namespace EvroNix
{
    struct ValueDouble
    {
        private readonly double _value;

        public ValueDouble(double value)
        {
            _value = value;
        }

        public static implicit operator double(ValueDouble value)
        {
            return value._value;
        }
    }
}
