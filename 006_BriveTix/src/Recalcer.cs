/*
 * Holds the shared calculator loader and calc core that other code reads through static imports,
 * and rounds a cost's UDs value to the cost's accuracy. Both properties are filled once by the
 * static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Records;
using static ServerAssembly.GetAssembleData;
using braleRen.EstimateCalculator;
using ServerAssembly.EstimateCalculator;

namespace BriveTix
{
    public static class Recalcer
    {
        public static ICore CalcCore { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public static ILoaderxArosEstimateCalculator Calculator { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Runs once before the first use of Recalcer. Calculator must be set first because
        /// CalcCore is created from it.
        /// </summary>
        static Recalcer()
        {
            Calculator = GetLoaderEstimateCalculator();
            CalcCore = Calculator.CreateCalcCore();
        }

        /// <summary>
        /// A CostAccuracy of 0 leaves UDs as it is. Otherwise UDs is scaled by 10^accuracy, rounded
        /// and scaled back. For example, 3.14159 with accuracy 2 becomes 314.159, then 314, then
        /// 3.14. The result then goes through ToMoneyString and is parsed again. For the
        /// ExpertEstimate method, OldUDs is set to the same rounded value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RoundCostUnit(ICost cost, IEstimateLocal estimate)
        {
            if (cost.CostAccuracy == 0)
                return;

            var oldUDS = Convert.ToDouble(cost.UDs);

            var x = oldUDS * Math.Pow(10, cost.CostAccuracy);
            var y = Math.Round(x, MidpointRounding.AwayFromZero);

            var result = double.Parse((y * Math.Pow(10, -cost.CostAccuracy)).ToMoneyString());

            cost.UDs = result;

            if (estimate.Method == CalcMethod.ExpertEstimate)
                cost.OldUDs = result;
        }
    }
}
