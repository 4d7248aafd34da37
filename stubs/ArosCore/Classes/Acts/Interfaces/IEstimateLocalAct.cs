// Stands in for the missing ArosCore library (the estimate model): an act of work done, kept as a local estimate.
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Acts.Interfaces
{
    public interface IEstimateLocalAct : IEstimateLocal
    {
    }
}
