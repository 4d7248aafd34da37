// The part of the grouper (braleRen.Grouper) that is missing from the repository: the limited-cost and
// reference-type distributions. They are the calculator's arithmetic, which is not in the
// repository: these plain stand-ins distribute nothing (empty tables).
using System.Collections.Generic;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    internal class LimitedCostProvider_Cache
    {
        internal LimitedCostProvider_Cache(EnumEndingLineType[] group, Core.GrouperFactory factory)
        {
        }
    }

    internal class LimitedCostDistribution : ILimitedCostDistribution
    {
        internal LimitedCostDistribution(LimitedCostProvider_Cache provider)
        {
        }

        public IDictionary<EnumCostLevel, ILimitedCostDistributionByLevel> Distribution { get; } = new Dictionary<EnumCostLevel, ILimitedCostDistributionByLevel>();
    }

    internal class GreateType : ILimitedCostDistribution, IReferenceTypeSystemDistribution
    {
        internal GreateType(EnumEndingLineType[] group, Core.GrouperFactory factory, ISum sum, bool needLines, bool needType)
        {
        }

        internal static IReferenceTypeSystemDistribution CreateReferenceTypes(EnumEndingLineType[] group, Core.GrouperFactory factory, ISum sum, bool needLines, bool needType)
        {
            return new GreateType(group, factory, sum, needLines, needType);
        }

        public IDictionary<EnumCostLevel, ILimitedCostDistributionByLevel> Distribution { get; } = new Dictionary<EnumCostLevel, ILimitedCostDistributionByLevel>();

        IDictionary<int, IReferenceTypeSystemCostDistribution> IReferenceTypeSystemDistribution.Distribution { get; } = new Dictionary<int, IReferenceTypeSystemCostDistribution>();
    }
}
