// Stands in for the missing ArosCore library (the estimate model): the kind of a resource line.
namespace ArosCore.Interfaces.Records.Resources
{
    public enum ResourceType
    {
        Material,
        Machinery,
        Equipment,
        Labor
    }
}
