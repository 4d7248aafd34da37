// Stands in for the missing ArosCore library (the estimate model): a record of an estimate (JobRecord) and its work link.
using ArosCore.Classes;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateJobRecord : IEstimateRecord
    {
        AtForWork AtForWork { get; }
    }
}
