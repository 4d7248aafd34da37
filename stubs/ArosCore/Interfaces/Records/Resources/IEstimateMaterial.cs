// Stands in for the missing ArosCore library (the estimate model): a resource line of kind Material.
namespace ArosCore.Interfaces.Records.Resources
{
    public interface IEstimateMaterial : IEstimateMainResource
    {
    }
}
