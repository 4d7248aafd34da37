/*
 * Holds MSTest tests for the recalcer. The TestClass and TestMethod attributes let the MSTest
 * runner find and run them.
 */
using ArosCore.Classes.Costs;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Utility;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static ArosCore.Classes.Costs.CostUtility;
using static ArosCore.TalbeTros;

namespace BriveTix.UnitTests
{
    [TestClass]
    public class BriveTixUnitTest
    {
        [TestMethod]
        public void TestPriceSumByCostLevel()
        {
        }
    }
}
