// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// cost values, ending lines and the sums the grouper distributes.
using System;
using System.Collections.Generic;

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

    /// <summary>What the limited-cost and reference-type groupings distribute: the sum's ending lines.</summary>
    public interface ISum
    {
        IEnumerable<ISumEndingLine> EndingLines { get; }
    }

    /// <summary>
    /// One limited cost of a sum: the percent per field it takes of its owner's cost, with the
    /// estimate (its level and id), the ending-line type, the reference type and the line it belongs to.
    /// </summary>
    public interface ISumEndingLine
    {
        EnumCostLevel Level { get; }
        int EstimateId { get; }
        EnumEndingLineType Type { get; }
        string ReferenceType { get; }
        string LineId { get; }
        IFactor Percent { get; }
        braleRen.ICost Cost { get; }
    }

    public interface ICostLevelTemplate<out T>
    {
    }
}
