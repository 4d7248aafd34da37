// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the calculation core a loader makes.
namespace braleRen.EstimateCalculator
{
    public interface ICore
    {
    }
}
