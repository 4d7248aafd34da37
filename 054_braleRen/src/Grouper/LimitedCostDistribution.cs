// The part of the grouper (braleRen.Grouper) that is missing from the repository: the limited-cost and
// reference-type distributions of a sum. Each ending line takes its percent per field of its owner's cost;
// the lines of the asked types (owners whose cost is zero left out) are grouped by estimate level, then by
// ending-line type, then into groups: by reference type when types are asked for, one per line when lines
// are. Each level, type and group carries the limited sum of its lines. The reference-type distribution
// does this per local estimate and reference type, beside the full cost of their lines.
using System.Collections.Generic;
using System.Linq;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    internal class LimitedCostProvider_Cache
    {
        internal LimitedCostProvider_Cache(EnumEndingLineType[] group, Core.GrouperFactory factory)
        {
            Group = group;
            Lines = factory.Group.EndingLines.ToList();
        }

        internal EnumEndingLineType[] Group { get; }

        internal List<ISumEndingLine> Lines { get; }
    }

    internal class LimitedCostDistribution : ILimitedCostDistribution
    {
        internal LimitedCostDistribution(LimitedCostProvider_Cache provider) : this(provider.Group, provider.Lines, false, false)
        {
        }

        internal LimitedCostDistribution(EnumEndingLineType[] group, IEnumerable<ISumEndingLine> lines, bool needLines, bool needType)
        {
            Distribution = lines.Where(l => group.Contains(l.Type) && !l.Cost.IsZero()).GroupBy(l => l.Level).ToDictionary(level => level.Key,
                level => (ILimitedCostDistributionByLevel)new ByLevel(level.GroupBy(l => l.Type).ToDictionary(type => type.Key,
                    type => (ILimitedCostDistributionByType)new ByType(type.GroupBy(l => (needType ? l.ReferenceType : null, needLines ? l.LineId : null))
                        .Select(g => (ILimitedCostGroup)new Group(g.ToList(), needLines, needType)).ToList()))));
        }

        public IDictionary<EnumCostLevel, ILimitedCostDistributionByLevel> Distribution { get; }

        /// <summary>The cost's value per field; a null value counts as 0.</summary>
        internal static double[] Fields(ICost cost)
        {
            return new[] { cost.SalaryWorking, cost.SalaryMachinist, cost.Machine, cost.Equipment, cost.MainMaterial, cost.Material, cost.Transporation, cost.DirectCost }
                .Select(v => v.IsNull ? 0 : v.Value).ToArray();
        }

        /// <summary>The limited cost of a line per field: its owner's cost times its percent.</summary>
        internal static double[] Limited(ISumEndingLine line)
        {
            var percent = line.Percent.ToArray();
            return Fields(line.Cost).Select((v, i) => v * percent[i] / 100).ToArray();
        }

        private class ByLevel : ILimitedCostDistributionByLevel
        {
            internal ByLevel(IDictionary<EnumEndingLineType, ILimitedCostDistributionByType> distribution)
            {
                Distribution = distribution;
                LimitedCostSum = Sum.Of(distribution.Values.Select(t => t.LimitedCostSum.Fields));
            }

            public IDictionary<EnumEndingLineType, ILimitedCostDistributionByType> Distribution { get; }

            public ILimitedCostSum LimitedCostSum { get; }
        }

        private class ByType : ILimitedCostDistributionByType
        {
            internal ByType(ICollection<ILimitedCostGroup> distribution)
            {
                Distribution = distribution;
                LimitedCostSum = Sum.Of(distribution.Select(g => g.LimitedCostSum.Fields));
            }

            public ICollection<ILimitedCostGroup> Distribution { get; }

            public ILimitedCostSum LimitedCostSum { get; }
        }

        /// <summary>Lines of one group: Percent is the first line's, Factors hold every line's factor (percent / 100) per field.</summary>
        private class Group : ILimitedCostGroup
        {
            internal Group(List<ISumEndingLine> lines, bool needLines, bool needType)
            {
                GroupType = needLines ? EnumLimitedCostGroupType.gt_lcgt_Line : EnumLimitedCostGroupType.gt_lcgt_Sum;
                ReferenceType = needType ? lines[0].ReferenceType : null;
                Percent = new LimitedCostPercent(lines[0].Percent.ToArray());
                Factors = new LimitedCostFactor(EnumHelper.FillArray(f => lines.Select(l => l.Percent.ToArray()[(int)f] / 100).ToArray()));
                Lines = lines.Select(l => l.LineId).ToList();
                LimitedCostSum = Sum.Of(lines.Select(Limited));
            }

            public EnumLimitedCostGroupType GroupType { get; }
            public string ReferenceType { get; }
            public IFactor Percent { get; }
            public IMultiFactor Factors { get; }
            public ICollection<string> Lines { get; }
            public ILimitedCostSum LimitedCostSum { get; }
        }
    }

    /// <summary>A sum per field.</summary>
    internal class Sum : ILimitedCostSum, IReferenceTypeCostSum
    {
        private Sum(double[] fields)
        {
            Fields = fields;
        }

        internal static Sum Of(IEnumerable<double[]> parts)
        {
            var list = parts.ToList();
            return new Sum(EnumHelper.FillArray(f => list.Sum(p => p[(int)f])));
        }

        public double[] Fields { get; }

        public double Value => Fields.Sum();
    }

    internal class GreateType : ILimitedCostDistribution, IReferenceTypeSystemDistribution
    {
        private readonly LimitedCostDistribution m_Distribution;
        private readonly IDictionary<int, IReferenceTypeSystemCostDistribution> m_Estimates;

        internal GreateType(EnumEndingLineType[] group, Core.GrouperFactory factory, ISum sum, bool needLines, bool needType)
        {
            var lines = sum.EndingLines.Where(l => group.Contains(l.Type)).ToList();
            m_Distribution = new LimitedCostDistribution(group, lines, needLines, needType);
            m_Estimates = lines.GroupBy(l => l.EstimateId).ToDictionary(e => e.Key,
                e => (IReferenceTypeSystemCostDistribution)new SystemCost(Sum.Of(e.Select(l => LimitedCostDistribution.Fields(l.Cost))),
                    e.GroupBy(l => l.ReferenceType).ToDictionary(r => r.Key, r => (IReferenceTypeCostDistribution)new SystemCost(
                        Sum.Of(r.Select(l => LimitedCostDistribution.Fields(l.Cost))), new LimitedCostDistribution(group, r, needLines, needType)))));
        }

        internal static IReferenceTypeSystemDistribution CreateReferenceTypes(EnumEndingLineType[] group, Core.GrouperFactory factory, ISum sum, bool needLines, bool needType)
        {
            return new GreateType(group, factory, sum, needLines, needType);
        }

        public IDictionary<EnumCostLevel, ILimitedCostDistributionByLevel> Distribution => m_Distribution.Distribution;

        IDictionary<int, IReferenceTypeSystemCostDistribution> IReferenceTypeSystemDistribution.Distribution => m_Estimates;

        /// <summary>The full cost of an estimate's (or a reference type's) lines and their distribution.</summary>
        private class SystemCost : IReferenceTypeSystemCostDistribution, IReferenceTypeCostDistribution
        {
            internal SystemCost(Sum cost, IDictionary<string, IReferenceTypeCostDistribution> distribution)
            {
                Cost = cost;
                Distribution = distribution;
            }

            internal SystemCost(Sum cost, ILimitedCostDistribution distribution)
            {
                Cost = cost;
                Limited = distribution;
            }

            public IReferenceTypeCostSum Cost { get; }

            public IDictionary<string, IReferenceTypeCostDistribution> Distribution { get; }

            private ILimitedCostDistribution Limited { get; }

            ILimitedCostDistribution IReferenceTypeCostDistribution.Distribution => Limited;
        }
    }
}
