// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the levels of estimates (local, object); the real members are not in the repository.
namespace braleRen.EstimateCalculator
{
    public enum EnumCostLevel
    {
        Local = 1,
        Object = 2
    }
}
