// Tests of 006_BriveTix: quantity and formula text classified as number, formula or error; a
// quantity set from a formula and passed on to the main resources; costs rounded to their accuracy;
// the indexes the calculator finds applied, and the recalculation of every material.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using ArosCore.Classes;
using ArosCore.Classes.Costs;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using BriveTix;
using BriveTix.Formula;
using ArosCore.Classes.Calc;
using braleRen.EstimateCalculator;
using ServerAssembly;
using ServerAssembly.EstimateCalculator;
using Xunit;

namespace Enterprise.Tests
{
    public class RecalcerTests
    {
        [Fact]
        public void FormulaTextIsANumberAFormulaOrAnError()
        {
            // A comma decimal is accepted and written back with a point. Text starting with '=' is
            // a formula, letters without '=' are an error, and blank text counts as a number.
            var number = "2,5".CalcFormula();
            Assert.Equal(FormulaType.Number, number.Type);
            Assert.Equal("2.5", number.OutputFormula);
            Assert.Equal(FormulaType.Formula, "=A*2".CalcFormula().Type);
            Assert.Equal(FormulaType.Error, "A*2".CalcFormula().Type);
            Assert.Equal(FormulaType.Number, " ".CalcFormula().Type);
            // A bare number fails IsCorrectFormula but passes IsCorrectEndingFormula, with no
            // names allowed in either check.
            Assert.False("5".IsCorrectFormula(new string[0]));
            Assert.True("5".IsCorrectEndingFormula(new string[0]));
        }

        [Fact]
        public void TheArithmeticOfAFormulaIsComputed()
        {
            // "=2*3" is a Formula with Rezult 6. "(1+2)/4" has no '=' and only numbers, so it is a
            // Number with Rezult 0.75. "1,5 * 2" outputs 3, and a trailing operator is an error.
            var formula = "=2*3".CalcFormula();
            Assert.Equal((FormulaType.Formula, 6.0), (formula.Type, formula.Rezult));
            Assert.Equal((FormulaType.Number, 0.75), ("(1+2)/4".CalcFormula().Type, "(1+2)/4".CalcFormula().Rezult));
            Assert.Equal("3", "1,5 * 2".CalcFormula().OutputFormula);
            Assert.Equal(FormulaType.Error, "2*".CalcFormula().Type);
        }

        /// <summary>
        /// An index record whose Parent the test sets, so indexes can be hung on a price or a
        /// resource.
        /// </summary>
        class Index : EstimateRecord, IEstimateIndex
        {
            public IEstimateRecord Parent { get; set; }
        }

        /// <summary>A calculator that finds applied only the indexes it is told of and notes each recalculated record.</summary>
        class Calculator : EstimateCalculatorCore, IRecalcer
        {
            public readonly List<IEstimateRecord> Applied = new List<IEstimateRecord>(), Recalculated = new List<IEstimateRecord>();

            /// <summary>
            /// The class lists IRecalcer again, so calls made through that interface reach these
            /// new members wherever their signatures match an interface member. Calls made through
            /// the base type still reach the base.
            /// </summary>
            public new EstimateIndexCalcSource GetEstimateIndexAppliedCalc(EstimateIndexCalcSource index) => Applied.Contains(index.Record) ? index : null;

            public new void Recalcer_RecalcResource(EstimateCalcSource resource, bool useIndexes, Enum reason) => Recalculated.Add(resource.Record);
        }

        static void WithCalculator(Calculator calculator, Action run)
        {
            // Writes the calculator into the private field behind EstimateCalculator on the shared
            // ServerAssemblyData. The finally block puts the earlier value back even when run
            // throws.
            var field = typeof(ServerAssemblyData).GetField("<EstimateCalculator>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
            var data = GetAssembleData.GetServerAssembly();
            var plain = field.GetValue(data);
            field.SetValue(data, calculator);
            try { run(); }
            finally { field.SetValue(data, plain); }
        }

        [Fact]
        public void TheAppliedIndexesAreThoseTheCalculatorFindsApplied()
        {
            var price = new EstimatePrice();
            // All three indexes sit on the price, but only the first two are applied. The price's
            // applied list keeps the order first, second; the resource holds only second and gets
            // just second.
            Index first = new Index { Parent = price }, second = new Index { Parent = price }, third = new Index { Parent = price };
            foreach (var index in new[] { first, second, third })
                price.Indexes.Add(index);
            var resource = new EstimateResource();
            resource.Indexes.Add(second);
            var calculator = new Calculator();
            calculator.Applied.AddRange(new[] { first, second });

            WithCalculator(calculator, () =>
            {
                Assert.Equal(new IEstimateIndex[] { first, second }, price.GetIndexesApplied().ToArray());
                Assert.Equal(new IEstimateIndex[] { second }, resource.GetIndexesApplied().ToArray());
            });
        }

        [Fact]
        public void EveryMaterialBelowARecordIsRecalculated()
        {
            var price = new EstimatePrice();
            // Expected order: the material directly under the price, then the material main
            // resource inside the machine. The machine itself is machinery and is not
            // recalculated.
            var material = new EstimateResource { ResourceType = ResourceType.Material };
            var machine = new EstimateResource { ResourceType = ResourceType.Machinery };
            var inner = new EstimateMainResource { ResourceType = ResourceType.Material, ParentFrom = machine };
            machine.MainResources.Add(inner);
            price.Resources.Add(material);
            price.Resources.Add(machine);
            var calculator = new Calculator();

            WithCalculator(calculator, () => price.RecalcAllMaterials());

            Assert.Equal(new IEstimateRecord[] { material, inner }, calculator.Recalculated);
        }

        [Fact]
        public void ALiteralZeroIsANumberWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under ru-RU the decimal separator is a comma, yet "0.00" must still be a Number. The
            // finally block restores the thread's culture for later tests.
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
            // A labor main resource under the machine with its own quantity of 2. The tests check
            // what reaches its ParentedQt.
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

            // The formula and then the number are both stored as Quantity, each raising
            // PriceChanged once, so the count is 2. After "3", the machinist's ParentedQt is "2".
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
            // With ExpendProductClause in the attribute, the machine passes nothing to its main
            // resources, so ParentedQt stays null.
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

            // With a machine as parent, the value "5" goes to ParentedQt only, and the machinist's
            // own Quantity stays "2".
            machinist.ApplayQuantityByType(machine, "5");

            Assert.Equal("5", machinist.ParentedQt);
            Assert.Equal("2", machinist.Quantity);
        }

        [Fact]
        public void ACostIsRoundedHalfAwayFromZeroToItsAccuracy()
        {
            // 0.125 is exact in binary and lies halfway between 0.12 and 0.13. Rounding away from
            // zero gives 0.13 where banker's rounding would give 0.12, and OldUDs takes the same
            // rounded value.
            var cost = new Cost { CostAccuracy = 2, UDs = 0.125 };

            Recalcer.RoundCostUnit(cost, new EstimateLocal { Method = CalcMethod.ExpertEstimate });

            Assert.Equal(0.13, cost.UDs);
            Assert.Equal(0.13, cost.OldUDs);
        }
    }
}
