// Tests of 054_braleRen: an estimate's computed costs grouped by header and balanced against its
// total, the headers without computed entries filled from the estimate's figures; the line and
// section groupings with their endings and VAT; a sum's limited costs distributed by level, ending-line
// type, reference type and line.
using System.Collections.Generic;
using System.Linq;
using braleRen.EstimateCalculator;
using braleRen.Grouper;
using Xunit;
using EnumEstimateHeader = braleRen.EstimateCalculator.EnumEstimateHeader;

namespace Enterprise.Tests
{
    public class GrouperTests
    {
        /// <summary>
        /// F wraps a number as a Figure, keeping the test data short.
        /// </summary>
        static Figure<double> F(double value) => new Figure<double> { Value = value };

        /// <summary>
        /// Only the properties tagged with GrouperEnum are grouped; Untagged's 1000 shows up in no
        /// expected sum.
        /// </summary>
        class Detail
        {
            [GrouperEnum(EnumEstimateHeader.Equipment)] public Figure<double> Pump { get; } = F(50);
            [GrouperEnum(EnumEstimateHeader.Equipment)] public Figure<double> Fan { get; } = F(30);
            [GrouperEnum(EnumEstimateHeader.Salary)] public Figure<double> Wages { get; } = F(20);
            public Figure<double> Untagged { get; } = F(1000);
        }

        class Estimate : IEstimate
        {
            public EstimateGroup Estimate_Group { get; } = new EstimateGroup();
            public Condition1 Condition_1 { get; set; } = new Condition1();
            /// <summary>
            /// Sum_17_1_ of 99 is the total the grouped costs are balanced against.
            /// </summary>
            public Sum21 Sum_21 { get; } = new Sum21 { Sum_17_1_ = F(99) };
            public object Detail { get; } = new Detail();
        }

        [Fact]
        public void CostsAreGroupedByHeaderAndBalancedAgainstTheTotal()
        {
            var estimate = new Estimate();
            estimate.Estimate_Group.Machines.OverHeadExpenses.Value = 0;
            estimate.Estimate_Group.Materials.Value = 5;
            estimate.Estimate_Group.Salary_Working.Value = 7;

            var result = Core.GroupToEstimateHeader(estimate);

            // The tags give Equipment 50 + 30 = 80 and Salary 20, 100 in all against 99; the
            // expected 79 puts the difference of 1 on Equipment.
            Assert.Equal(79, result[EnumEstimateHeader.Equipment]);
            // Salary stays 20 though Salary_Working is 7, because Salary has tagged entries of its
            // own.
            Assert.Equal(20, result[EnumEstimateHeader.Salary]);
            // Material has no tagged entries, so it takes the estimate's Materials value of 5.
            Assert.Equal(5, result[EnumEstimateHeader.Material]);
        }

        [Fact]
        public void TheLineAndSectionGroupingsCarryTheEndingsAndTheirVat()
        {
            var estimate = new Estimate { Condition_1 = new Condition1 { UN_13_1_ = 300 } };
            var machines = estimate.Estimate_Group.Machines;
            machines.EmployeeMachine = 40;
            machines.ContractMachines = 50;
            machines.TransportationExpenses = 10;
            estimate.Sum_21.Endings.Value = 20;
            estimate.Sum_21.VAT_Percent = 20;

            var lines = Core.GroupToOceByLines(estimate);
            var sections = Core.GroupToOceBySections(estimate);

            Assert.Equal(0, lines.Lines[EnumEstimateHeader.OverHead]);
            // Line VAT 24 is 20% of 120, the endings' 20 plus the machines' 40 + 50 + 10.
            Assert.Equal((20.0, 24.0), (lines.Endings, lines.VAT));
            // Section VAT 64 is 20% of 320, the conditions' 300 plus the endings' 20.
            Assert.Equal((20.0, 64.0), (sections.Endings, sections.VAT));
        }

        /// <summary>Eight cost fields (salaries through direct cost), as a cost and as a percent.</summary>
        class Fields : braleRen.ICost, IFactor
        {
            /// <summary>
            /// The eight values in the order salary working, salary machinist, machine, equipment,
            /// main material, material, transport, direct cost.
            /// </summary>
            readonly double[] f;
            public Fields(params double[] f) { this.f = f; }
            class V : ICostValue { public bool IsNull => false; public double Value { get; set; } public double WorkValue => Value; }
            /// <summary>
            /// Each call builds a new value from the array, so changing a returned value does not
            /// change the array.
            /// </summary>
            ICostValue C(int i) => new V { Value = f[i] };
            public ICostValue SalaryWorking => C(0); public ICostValue SalaryMachinist => C(1); public ICostValue Machine => C(2); public ICostValue Equipment => C(3);
            public ICostValue MainMaterial => C(4); public ICostValue Material => C(5); public ICostValue Transporation => C(6); public ICostValue DirectCost => C(7);
            /// <summary>
            /// The same array also serves as the percent view; members whose names clash with the
            /// cost view are explicit IFactorTemplate implementations.
            /// </summary>
            public double? Salary_Working => f[0]; public double? Salary_Machinist => f[1]; double? IFactorTemplate<double?>.Machine => f[2]; double? IFactorTemplate<double?>.Equipment => f[3];
            double? IFactorTemplate<double?>.MainMaterial => f[4]; double? IFactorTemplate<double?>.Material => f[5]; public double? Transportation => f[6]; double? IFactorTemplate<double?>.DirectCost => f[7];
        }

        class Line : ISumEndingLine
        {
            /// <summary>
            /// By default a line is at Local level in estimate 1; only line d overrides both.
            /// </summary>
            public EnumCostLevel Level { get; set; } = EnumCostLevel.Local;
            public int EstimateId { get; set; } = 1;
            public EnumEndingLineType Type { get; set; }
            public string ReferenceType { get; set; }
            public string LineId { get; set; }
            public IFactor Percent { get; set; }
            public braleRen.ICost Cost { get; set; }
        }

        class Sum : ISum
        {
            public IEnumerable<ISumEndingLine> EndingLines { get; set; }
        }

        [Fact]
        public void LimitedCostsAreDistributedByLevelTypeReferenceTypeAndLine()
        {
            // One percent object, 10% material, is shared by lines a and b.
            var material = new Fields(0, 0, 0, 0, 0, 10, 0, 0);
            var sum = new Sum { EndingLines = new[]
            {
                new Line { Type = EnumEndingLineType.Material, ReferenceType = "МАТ", LineId = "a", Percent = material, Cost = new Fields(0, 0, 0, 0, 0, 200, 0, 0) },
                new Line { Type = EnumEndingLineType.Material, ReferenceType = "МАТ", LineId = "b", Percent = material, Cost = new Fields(0, 0, 0, 0, 0, 100, 0, 0) },
                new Line { Type = EnumEndingLineType.Machine, ReferenceType = "МН", LineId = "c", Percent = new Fields(0, 0, 5, 0, 0, 0, 0, 0), Cost = new Fields(0, 0, 400, 0, 0, 0, 0, 0) },
                new Line { Level = EnumCostLevel.Object, EstimateId = 2, Type = EnumEndingLineType.Labor, ReferenceType = "ЗТ", LineId = "d",
                           Percent = new Fields(50, 0, 0, 0, 0, 0, 0, 0), Cost = new Fields(0, 0, 0, 0, 0, 0, 0, 0) },
            } };

            // Local limited costs: a gives 10% of 200 = 20, b 10% of 100 = 10, c 5% of 400 = 20,
            // so 50 in all, of which material is 30; Single shows Local is the only level listed.
            var local = Core.GroupLimitedCost(sum, false).Distribution.Single();
            Assert.Equal((EnumCostLevel.Local, 50.0), (local.Key, local.Value.LimitedCostSum.Value));
            Assert.Equal(30, local.Value.Distribution[EnumEndingLineType.Material].LimitedCostSum.Value);

            var byLine = Core.GroupLimitedCost_WithTypes(sum).Distribution[EnumCostLevel.Local].Distribution[EnumEndingLineType.Material].Distribution;
            // Per line, a has 20 and b has 10, each with the 10% percent given as a factor of 0.1.
            Assert.Equal(new[] { ("a", "МАТ", 20.0, 0.1), ("b", "МАТ", 10.0, 0.1) },
                byLine.Select(g => (g.Lines.Single(), g.ReferenceType, g.LimitedCostSum.Value, g.Factors.Material.Single())));

            var estimate = Core.GroupReferenceTypes(sum).Distribution[1];
            // Estimate 1's cost 700 is the sum 200 + 100 + 400 of its three lines, 300 of it under
            // reference type "МАТ".
            Assert.Equal((700.0, 300.0), (estimate.Cost.Value, estimate.Distribution["МАТ"].Cost.Value));
            Assert.Equal(30, estimate.Distribution["МАТ"].Distribution.Distribution[EnumCostLevel.Local].LimitedCostSum.Value);
        }

        [Fact]
        public void AnEstimateWithoutConditionsIsRefused()
        {
            // Grouping by sections needs Condition_1; without it the call throws instead of
            // returning a result.
            Assert.Throws<CallaTiaErrorArgumentNullException>(() => Core.GroupToOceBySections(new Estimate { Condition_1 = null }));
        }
    }
}
