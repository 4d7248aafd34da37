// Stands in for the missing ArosCore library (the estimate model): how the resource statement shows
// its transport plan. Its values are not known; nothing in the repository names one.
namespace ArosCore.Interfaces.Transport
{
    public enum TransportPlanViewMode
    {
    }
}
