// Stands in for the missing ServerAssembly library: the shared estimate calculator, its loader and
// the server assembly that hands it out.
using braleRen.EstimateCalculator;
using ServerAssembly.EstimateCalculator;

namespace ServerAssembly
{
    public static class GetAssembleData
    {
        private static readonly ServerAssemblyData s_ServerAssembly = new ServerAssemblyData();

        public static IRecalcer EstimateCalculator => s_ServerAssembly.EstimateCalculator;

        public static ILoaderxArosEstimateCalculator GetLoaderEstimateCalculator()
        {
            return new LoaderEstimateCalculator();
        }

        public static ServerAssemblyData GetServerAssembly()
        {
            return s_ServerAssembly;
        }
    }
}
