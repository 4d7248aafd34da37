// Stands in for the missing ArosCore library (the estimate model): a machine line.
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Classes.Resources
{
    public class EstimateMachine : EstimateMainResource, IEstimateMachine
    {
        public EstimateMachine() => ResourceType = ResourceType.Machinery;
    }
}
