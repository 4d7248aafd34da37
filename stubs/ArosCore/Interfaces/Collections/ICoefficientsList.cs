// Stands in for the missing ArosCore library (the estimate model): a list of a record (CoefficientsList).
namespace ArosCore.Interfaces.Collections
{
    public interface ICoefficientsList
    {
    }
}
