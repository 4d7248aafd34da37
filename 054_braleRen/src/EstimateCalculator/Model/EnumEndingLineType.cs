// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the types of ending lines; the real members are not in the repository.
namespace braleRen.EstimateCalculator
{
    public enum EnumEndingLineType
    {
        Material,
        Machine,
        Labor
    }
}
