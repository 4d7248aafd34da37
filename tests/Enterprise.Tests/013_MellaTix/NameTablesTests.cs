// Tests for 013_MellaTix: every binding name in the act, letter-R and electro tables is a member of
// the row interface it binds to.
using System;
using System.Linq;
using System.Reflection;
using MellaTix.DataProvider;
using Xunit;

namespace Enterprise.Tests
{
    public class NameTablesTests
    {
        [Theory]
        [InlineData(typeof(DgActPropertiesNames), typeof(IVmActDgProperties))]
        [InlineData(typeof(DgLetterRPropertiesNames), typeof(IVmLetterRDgProperties))]
        [InlineData(typeof(DgElectroPropertiesNames), typeof(IVmElectroDgProperties))]
        public void EveryNameIsAMemberOfTheRowInterface(Type table, Type row)
        {
            var members = row.GetMembers().Select(m => m.Name).Concat(new[] { DgPropertiesNames.DG_RowImage });
            var names = table.GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (string)f.GetValue(null)).ToList();

            Assert.NotEmpty(names);
            Assert.Empty(names.Except(members));
        }
    }
}
