// The other half of Factor, missing from the repository: the winter-rise factor its accessor takes.
namespace braleRen.EstimateCalculator.Ext
{
    internal static partial class Factor
    {
        internal interface IRiseInWinter2Factor : IFactor
        {
        }
    }
}
