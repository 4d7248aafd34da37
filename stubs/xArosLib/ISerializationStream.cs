// Stands in for the missing xArosLib library: a stream of values written and read back in order.
namespace xArosLib.Serialization
{
    public interface ISerializationStream
    {
        void Write(object value);

        /// <summary>The next value, in the order they were written.</summary>
        object Read();
    }
}
