// Tests of 054_braleRen: an estimate's computed costs grouped by header and balanced against its
// total, the headers without computed entries filled from the estimate's figures.
using braleRen.EstimateCalculator;
using braleRen.Grouper;
using Xunit;
using EnumEstimateHeader = braleRen.EstimateCalculator.EnumEstimateHeader;

namespace Enterprise.Tests
{
    public class GrouperTests
    {
        static Figure<double> F(double value) => new Figure<double> { Value = value };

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

            Assert.Equal(79, result[EnumEstimateHeader.Equipment]);
            Assert.Equal(20, result[EnumEstimateHeader.Salary]);
            Assert.Equal(5, result[EnumEstimateHeader.Material]);
        }

        [Fact]
        public void AnEstimateWithoutConditionsIsRefused()
        {
            Assert.Throws<CallaTiaErrorArgumentNullException>(() => Core.GroupToOceBySections(new Estimate { Condition_1 = null }));
        }
    }
}
