/*
 * A bool value for an OptionBool, turned into the bool when assigned.
 */
namespace EvroNix
{
    struct ValueBool
    {
        private readonly bool _value;

        public ValueBool(bool value)
        {
            _value = value;
        }

        public static implicit operator bool(ValueBool value)
        {
            return value._value;
        }
    }
}
