// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// a calculated estimate as the grouper reads it. Detail is the object whose properties are the
// calculated entries, each marked with the header it counts to (GrouperEnumAttribute).
namespace braleRen.EstimateCalculator
{
    public interface IEstimate
    {
        EstimateGroup Estimate_Group { get; }

        Condition1 Condition_1 { get; }

        Sum21 Sum_21 { get; }

        object Detail { get; }
    }
}
