// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// cost values, ending lines and the sums the grouper distributes.
using System;

namespace braleRen.EstimateCalculator
{
    public interface ICostValue
    {
        bool IsNull { get; }
        double Value { get; }
        double WorkValue { get; }
    }

    public interface ICostEndingLine
    {
        int? LineType { get; }
        int? Sector { get; }
        ICostEndingLineOwner Owner { get; }
    }

    /// <summary>What an ending line belongs to: its cost, and the part of it whose keys pass a filter.</summary>
    public interface ICostEndingLineOwner
    {
        ICostEndingLineOwner Filter(Func<int?, bool> predicate);
        braleRen.ICost Cost { get; }
    }

    public interface ICostSumEndingLine
    {
        braleRen.ICost Recalc { get; }
        braleRen.ICost Reserve { get; }
    }

    public interface ISum
    {
    }

    public interface ICostLevelTemplate<out T>
    {
    }
}
