// Stands in for the missing ArosCore library (the estimate model): a main resource inside a resource line.
using System;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes.Resources
{
    public class EstimateMainResource : EstimateResource, IEstimateMainResource
    {
        public string ParentedQt { get; set; }

        public IEstimateRecord ParentFrom { get; set; }

        public Guid MainId { get; set; }
    }
}
