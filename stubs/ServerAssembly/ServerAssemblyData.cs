// Stands in for the missing ServerAssembly library: the server assembly and its estimate calculator.
using braleRen.EstimateCalculator;

namespace ServerAssembly
{
    public class ServerAssemblyData
    {
        public IRecalcer EstimateCalculator { get; } = new EstimateCalculator.EstimateCalculatorCore();
    }
}
