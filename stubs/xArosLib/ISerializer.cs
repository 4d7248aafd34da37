// Stands in for the missing xArosLib library: the serializer that saves and restores the state of
// its clients (ISerializerClient).
namespace xArosLib.Serialization
{
    public interface ISerializer
    {
    }
}
