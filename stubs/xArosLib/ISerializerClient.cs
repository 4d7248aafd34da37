// Stands in for the missing xArosLib library: an object that writes its state to a serialization
// stream and reads it back in the same order.
namespace xArosLib.Serialization
{
    public interface ISerializerClient
    {
        uint SerializationVersion { get; }

        void Serialize(ISerializationStream stream);

        void Deserialize(ISerializationStream stream);
    }
}
