/*
 * A int value for an OptionInt, turned into the int when assigned.
 */
namespace EvroNix
{
    struct ValueInt
    {
        private readonly int _value;

        public ValueInt(int value)
        {
            _value = value;
        }

        public static implicit operator int(ValueInt value)
        {
            return value._value;
        }
    }
}
