// Stands in for the missing ServerAssembly library: the loader of the estimate calculator.
using braleRen.EstimateCalculator;

namespace ServerAssembly.EstimateCalculator
{
    public class LoaderEstimateCalculator : ILoaderxArosEstimateCalculator
    {
        public ICore CreateCalcCore()
        {
            return new EstimateCalculatorCore();
        }
    }
}
