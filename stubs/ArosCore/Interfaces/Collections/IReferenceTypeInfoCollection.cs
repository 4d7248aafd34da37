// Stands in for the missing ArosCore library (the estimate model): a list of a record (ReferenceTypeInfoCollection).
namespace ArosCore.Interfaces.Collections
{
    public interface IReferenceTypeInfoCollection
    {
    }
}
