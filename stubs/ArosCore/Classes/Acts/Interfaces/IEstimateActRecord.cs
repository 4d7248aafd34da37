// Stands in for the missing ArosCore library (the estimate model): a record of an act of work done.
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Acts.Interfaces
{
    public interface IEstimateActRecord : IEstimateRecord
    {
    }
}
