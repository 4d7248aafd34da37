// The part of the grouper (braleRen.Grouper) that is missing from the repository: the sums a
// limited-cost or reference-type distribution carries, per cost field (salaries through direct cost).
namespace braleRen.Grouper
{
    public interface ILimitedCostSum
    {
        double[] Fields { get; }
        double Value { get; }
    }

    public interface IReferenceTypeCostSum
    {
        double[] Fields { get; }
        double Value { get; }
    }
}
