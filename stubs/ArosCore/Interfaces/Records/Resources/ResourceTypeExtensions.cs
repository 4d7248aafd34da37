// Stands in for the missing ArosCore library (the estimate model): whether a kind of resource holds main resources of its own.
namespace ArosCore.Interfaces.Records.Resources
{
    public static class ResourceTypeExtensions
    {
        /// <summary>
        /// Materials (a product made of other resources), machines (with their machinists) and
        /// equipment hold main resources; labour does not. The real rule is not in the repository.
        /// </summary>
        public static bool IsContainer(this ResourceType type)
        {
            return type != ResourceType.Labor;
        }
    }
}
