// Tests of 006_BriveTix: quantity and formula text classified as number, formula or error; a
// quantity set from a formula and passed on to the main resources; costs rounded to their accuracy.
using System.Globalization;
using System.Threading;
using ArosCore.Classes;
using ArosCore.Classes.Costs;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using BriveTix;
using BriveTix.Formula;
using Xunit;

namespace Enterprise.Tests
{
    public class RecalcerTests
    {
        [Fact]
        public void FormulaTextIsANumberAFormulaOrAnError()
        {
            var number = "2,5".CalcFormula();
            Assert.Equal(FormulaType.Number, number.Type);
            Assert.Equal("2.5", number.OutputFormula);
            Assert.Equal(FormulaType.Formula, "=A*2".CalcFormula().Type);
            Assert.Equal(FormulaType.Error, "A*2".CalcFormula().Type);
            Assert.Equal(FormulaType.Number, " ".CalcFormula().Type);
            Assert.False("5".IsCorrectFormula(new string[0]));
            Assert.True("5".IsCorrectEndingFormula(new string[0]));
        }

        [Fact]
        public void ALiteralZeroIsANumberWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                Assert.Equal(FormulaType.Number, "0.00".CalcFormula().Type);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        static EstimateMainResource Machinist(EstimateResource machine)
        {
            var machinist = new EstimateMainResource { ResourceType = ResourceType.Labor, Quantity = "2", ParentFrom = machine };
            machine.MainResources.Add(machinist);
            return machinist;
        }

        [Fact]
        public void AQuantityIsSetAndPassedOnToTheMainResources()
        {
            var machine = new EstimateResource { ResourceType = ResourceType.Machinery, Name = "Кран" };
            var machinist = Machinist(machine);
            var changed = 0;
            machine.PriceChanged += (s, e) => changed++;

            machine.ApplayFreestandingQuantity("=A*2");
            Assert.Equal("=A*2", machine.Quantity);
            machine.ApplayFreestandingQuantity("3");

            Assert.Equal("3", machine.Quantity);
            Assert.Equal("2", machinist.ParentedQt);
            Assert.Equal(2, changed);
        }

        [Fact]
        public void AnExpendedProductClausePassesNoQuantities()
        {
            var machine = new EstimateResource { ResourceType = ResourceType.Machinery, Name = "Кран" };
            machine.ClauseRef.Attribute = "1" + ClauseAttributes.ExpendProductClause;
            var machinist = Machinist(machine);

            machine.ApplayFreestandingQuantity("3");

            Assert.Null(machinist.ParentedQt);
        }

        [Fact]
        public void UnderAMachineTheQuantityGoesToTheParentedQuantityOnly()
        {
            var machine = new EstimateResource { ResourceType = ResourceType.Machinery };
            var machinist = Machinist(machine);

            machinist.ApplayQuantityByType(machine, "5");

            Assert.Equal("5", machinist.ParentedQt);
            Assert.Equal("2", machinist.Quantity);
        }

        [Fact]
        public void ACostIsRoundedHalfAwayFromZeroToItsAccuracy()
        {
            var cost = new Cost { CostAccuracy = 2, UDs = 0.125 };

            Recalcer.RoundCostUnit(cost, new EstimateLocal { Method = CalcMethod.ExpertEstimate });

            Assert.Equal(0.13, cost.UDs);
            Assert.Equal(0.13, cost.OldUDs);
        }
    }
}
