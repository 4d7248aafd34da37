// Tests of 054_braleRen: an estimate's computed costs grouped by header and balanced against its
// total, the headers without computed entries filled from the estimate's figures; the line and
// section groupings with their endings and VAT.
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
            Assert.Equal((20.0, 24.0), (lines.Endings, lines.VAT));
            Assert.Equal((20.0, 64.0), (sections.Endings, sections.VAT));
            Assert.Equal(79, Core.GroupToEstimateHeader(estimate)[EnumEstimateHeader.Equipment]);
        }

        [Fact]
        public void AnEstimateWithoutConditionsIsRefused()
        {
            Assert.Throws<CallaTiaErrorArgumentNullException>(() => Core.GroupToOceBySections(new Estimate { Condition_1 = null }));
        }
    }
}
