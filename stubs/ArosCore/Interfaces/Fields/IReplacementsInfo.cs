// Stands in for the missing ArosCore library (the estimate model): the replacements of a resource line.
namespace ArosCore.Interfaces.Fields
{
    public interface IReplacementsInfo<T>
    {
    }
}
