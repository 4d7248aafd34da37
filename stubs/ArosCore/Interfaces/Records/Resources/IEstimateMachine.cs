// Stands in for the missing ArosCore library (the estimate model): a resource line of kind Machine.
namespace ArosCore.Interfaces.Records.Resources
{
    public interface IEstimateMachine : IEstimateMainResource
    {
    }
}
