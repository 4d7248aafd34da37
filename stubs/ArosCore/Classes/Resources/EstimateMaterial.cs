// Stands in for the missing ArosCore library (the estimate model): a material line.
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes.Resources
{
    public class EstimateMaterial : EstimateMainResource, IEstimateMaterial
    {
        public EstimateMaterial() => ResourceType = ResourceType.Material;
    }
}
