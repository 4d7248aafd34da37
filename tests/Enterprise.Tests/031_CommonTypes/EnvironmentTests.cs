// Tests of the shared codes and the ending description of 031_CommonTypes.
using System;
using System.Linq;
using CommonTypes;
using Xunit;
using Formula = CommonTypes.Endings.EndingFormula;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks two parts of CommonTypes: no two names in the Tables enum share a value, and
    /// EndingDescription keeps its own copy of the formula it is given and shows its name through
    /// ToString.
    /// </summary>
    public class EnvironmentTests
    {
        [Fact]
        public void Table_ids_name_one_table_each()
        {
            // Cast<ushort> needs the enum's underlying type to be ushort; if Distinct gives fewer
            // values than the list holds, two names share a value.
            var ids = Enum.GetValues(typeof(CommonTypes.Environment.Enums.Tables)).Cast<ushort>().ToList();
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        [Fact]
        public void Ending_description_keeps_its_own_copy_of_the_formula_and_shows_its_name()
        {
            var formula = new Formula("П*0.2", Formula.EndingResultTo.NR, Formula.EndingResultLevel.Basic, Formula.EndingResultAction.Plus);
            var ending = new CommonTypes.Environment.EndingDescription(1, "НР", true, false, true, false, true, false, false, false, true, formula);
            // The original is changed after construction, and the description is expected still to
            // hold П*0.2, so it must have copied the formula rather than kept the reference.
            formula.Formula = "0";

            Assert.Equal("П*0.2", ending.Formula.Formula);
            Assert.Equal(Formula.EndingResultLevel.Basic, ending.Formula.ResultLevel);
            Assert.Equal(Formula.EndingResultAction.Plus, ending.Formula.ResultAction);
            Assert.True(ending.UseInOceObject);
            Assert.Equal("НР", ending.ToString());
        }
    }
}
