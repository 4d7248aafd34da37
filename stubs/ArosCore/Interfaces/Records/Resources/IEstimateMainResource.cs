// Stands in for the missing ArosCore library (the estimate model): a main resource inside a resource: the quantity per its parent (ParentedQt) and the record it came from.
using System;

namespace ArosCore.Interfaces.Records.Resources
{
    public interface IEstimateMainResource : IEstimateResource
    {
        string ParentedQt { get; set; }

        IEstimateRecord ParentFrom { get; }

        Guid MainId { get; }
    }
}
