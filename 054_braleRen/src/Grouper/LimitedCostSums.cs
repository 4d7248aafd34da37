// The part of the grouper (braleRen.Grouper) that is missing from the repository: the sums a
// limited-cost or reference-type distribution carries.
namespace braleRen.Grouper
{
    public interface ILimitedCostSum
    {
    }

    public interface IReferenceTypeCostSum
    {
    }
}
