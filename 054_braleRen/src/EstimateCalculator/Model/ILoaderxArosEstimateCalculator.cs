// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// what loads the calculator and makes its calculation core.
namespace braleRen.EstimateCalculator
{
    public interface ILoaderxArosEstimateCalculator
    {
        ICore CreateCalcCore();
    }
}
