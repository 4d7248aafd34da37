/*
 * Turns an estimate or a resource sum into grouped cost tables. The estimate-based groupings first
 * validate the estimate. Header grouping goes through FillHoles and DoGrouping_Enum, which sum the
 * computed detail entries by the enum value in their GrouperEnumAttribute and add the gap to the
 * estimate total to one balancing header. The line and section groupings read fixed figures
 * directly and wrap their table in SOceDistribution. The sum-based groupings share the cached
 * EndingLineTypeArray and a factory built from the sum, and the needLines and needType flags
 * decide which implementation is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using braleRen.EstimateCalculator;
using braleRen.EstimateCalculator.Ext;
using braleRen.Grouper.Configuration;

namespace braleRen.Grouper
{
    /// <summary>
    /// Провайдер для создания группировок. Может объединяет фабрики IGrouperTools для IEstimate
    /// </summary>
    public static partial class Core
    {
        #region private enum EnumInternalGrouperType

        /// <summary>
        /// Selects which FillHoles branch runs, and in DoGrouping_Enum it decides which header
        /// absorbs the rounding difference.
        /// </summary>
        private enum EnumInternalGrouperType
        {
            /// <summary>
            /// Группирует по заголовкам
            /// Используется для внутреннего регламента
            /// </summary>
            igt_EstimateHeader,
            /// <summary>
            /// По Ного, Смета на позиции
            /// </summary>
            igt_OceByLines,
            /// <summary>
            /// По разделам
            /// </summary>
            igt_OceBySections,
            /// <summary>
            /// По Ного, Смета на разделы
            /// </summary>
            igt_LimitedCost,
        }
        #endregion

        #region EstimateHeader

        // Группировка Ресурсов стоименности
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDictionary<EstimateCalculator.EnumEstimateHeader, double> GroupToEstimateHeader(IEstimate estimate)
        {
            // Passed to FillHoles, this selects the EnumEstimateHeader branch and makes Equipment
            // the header that absorbs the rounding difference.
            var igt = EnumInternalGrouperType.igt_EstimateHeader;

            CheckEstimate(estimate);

            #region сделали значения из доступных объектов

            // Index 0 holds the working-salary figures and index 1 the machinist figures; the sums
            // below add the two.
            var Salary = new double[2] { estimate.Estimate_Group.Salary_Working.Value, estimate.Estimate_Group.Salary_Machinist.Value };
            var Salary_OverHead = new double[2] { estimate.Estimate_Group.Salary_Working.OverHeadExpenses.Value, estimate.Estimate_Group.Salary_Machinist.OverHeadExpenses.Value }; // 3 от
            var Salary_EEv = new double[2] { estimate.Estimate_Group.Salary_Working.EEV.Value, estimate.Estimate_Group.Salary_Machinist.EEV.Value }; // 2 ежв
            var Machines = estimate.Estimate_Group.Machines.MachineExpensies.Value; // 4
            // OverHeadExpenses.Value is nullable; as in GroupToOceByLines a missing one counts as 0.
            var Machines_OverHead = estimate.Estimate_Group.Machines.OverHeadExpenses.Value ?? 0; // 4.1
            var Equipment = estimate.Estimate_Group.Equipment.Value;
            var MainMaterial = estimate.Estimate_Group.MainMaterials.Value;
            var Material = estimate.Estimate_Group.Materials.Value;
            var Material_Transport = estimate.Estimate_Group.Materials.TransportExpenses.Value;
            var Direct_6_ = estimate.Estimate_Group.Direct_6_.Value;

            #endregion

            #region оптимизация суммирования

            var E = Equipment;
            var MM = MainMaterial;
            var M = Material;
            var DC = Direct_6_;

            // Example: a working salary of 1200 and a machinist salary of 300 give ZT 1500; salary
            // overheads of 180 and 45 plus a machine overhead of 20 give OH 245.
            var ZT = Salary[0] + Salary[1];

            var OH = Salary_OverHead[0] + Salary_OverHead[1] + Machines_OverHead;

            var EE = Salary_EEv[0] + Salary_EEv[1];

            // Machine cost is the contract, employee and transportation parts of MachineExpensies
            // added together.
            var MN = Machines.ContractMachines + Machines.EmployeeMachine + Machines.TransportationExpenses;

            var TR = Material_Transport;

            #endregion

            var result = new Dictionary<EstimateCalculator.EnumEstimateHeader, double>
            {
                { EstimateCalculator.EnumEstimateHeader.Equipment, E },
                { EstimateCalculator.EnumEstimateHeader.MainMaterial, MM },
                { EstimateCalculator.EnumEstimateHeader.Material, M },
                { EstimateCalculator.EnumEstimateHeader.Salary, ZT },
                { EstimateCalculator.EnumEstimateHeader.OverHeadExpenses, OH },
                { EstimateCalculator.EnumEstimateHeader.EEV, EE },
                { EstimateCalculator.EnumEstimateHeader.Machine, MN },
                { EstimateCalculator.EnumEstimateHeader.Transportation, TR },
                { EstimateCalculator.EnumEstimateHeader.DirectCost, DC },

            };

            // Keys are narrowed to byte and values wrapped in GrouperValue for FillHoles; the
            // byte-keyed table it returns is cast back to EnumEstimateHeader, so only headers
            // whose values fit in a byte round-trip.
            var igt_result = FillHoles(estimate, result.ToDictionary(it => (byte)it.Key, it => new GrouperValue(it.Value) as IGrouperValue), igt);

            return igt_result.ToDictionary(it => (EstimateCalculator.EnumEstimateHeader)it.Key, it => it.Value);
        }

        #endregion

        #region OceByLines

        // ОСНОВНOЕ Конструирование группировки
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SOceDistribution GroupToOceByLines(IEstimate estimate)
        {
            // Unlike the header grouping, this reads the machine figures directly and does not go
            // through FillHoles.
            CheckEstimate(estimate);

            #region сделали значения из доступных объектов

            var Machines = estimate.Estimate_Group.Machines;

            #endregion

            #region оптимизация суммирования

            var ZM = Machines.EmployeeMachine;
            var MM = Machines.ContractMachines;
            var TM = Machines.TransportationExpenses;
            // A missing overhead or working-machine figure is taken as 0, so the table always has
            // all five entries.
            var OH = Machines.OverHeadExpenses.Value ?? 0;
            var PP = Machines.WorkingMachine ?? 0;

            #endregion

            var result = new Dictionary<EstimateCalculator.EnumEstimateHeader, double>
            {
                { EstimateCalculator.EnumEstimateHeader.EmployeeMachine, ZM },
                { EstimateCalculator.EnumEstimateHeader.ContractMachines, MM },
                { EstimateCalculator.EnumEstimateHeader.MachineTransportationExpenses, TM },
                { EstimateCalculator.EnumEstimateHeader.OverHead, OH },
                { EstimateCalculator.EnumEstimateHeader.AmongMachines_wz, PP },
            };

            return new SOceDistribution(estimate, result);
        }

        #endregion

        #region OceBySections

        // ОСНОВНОЕ Конструирование группировки разделов из Сметы и RTS
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SOceDistribution GroupToOceBySections(IEstimate estimate)
        {
            CheckEstimate(estimate);

            #region сделали значения из доступных объектов

            var un_13_1 = estimate.Condition_1.UN_13_1_; // 1150

            #endregion

            // This is a single-entry table: the whole section grouping is the UN_13_1_ figure of
            // Condition_1, which CheckEstimate has already found not null.
            var result = new Dictionary<EstimateCalculator.EnumEstimateHeader, double>
            {
                { EstimateCalculator.EnumEstimateHeader.UN_13_1_CostOfJobsInProductionFacilities, un_13_1 },
            };

            return new SOceDistribution(estimate, result);
        }

        #endregion

        #region LimitedCost

        /// <summary>
        /// Группировка ноучного метода. Отличие отдного Ного, что учитывается ЕСЕГДА сумма ресурса.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILimitedCostDistribution GroupLimitedCost(ISum sum, bool needLines = true)
        {
            return DoGrouping_LimitedCost(sum, needLines, false);
        }

        /// <summary>
        /// Same as GroupLimitedCost but requests types as well, so it never takes the
        /// cached-provider branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILimitedCostDistribution GroupLimitedCost_WithTypes(ISum sum, bool needLines = true)
        {
            return DoGrouping_LimitedCost(sum, needLines, true);
        }

        /// <summary>
        /// Reference-type groupings always go through GreateType.CreateReferenceTypes; needType is
        /// false here and true in the variant below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IReferenceTypeSystemDistribution GroupReferenceTypes(ISum sum, bool needLines = true)
        {
            return DoGrouping_ReferenceTypes(sum, needLines, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IReferenceTypeSystemDistribution GroupReferenceTypes_WithLimitedCostTypes(ISum sum, bool needLines = true)
        {
            return DoGrouping_ReferenceTypes(sum, needLines, true);
        }


        /// <summary>
        /// With neither flag set, a cached provider is wrapped in LimitedCostDistribution.
        /// Otherwise GreateType builds the result from the same ending-line types and factory plus
        /// factory.Group. Example: GroupLimitedCost(sum, false) takes the cached branch,
        /// and GroupLimitedCost_WithTypes(sum, false) does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ILimitedCostDistribution DoGrouping_LimitedCost(ISum sum, bool needLines, bool needType)
        {
            var factory = CreateFactory(sum);
            // This is the shared, cached array of every EnumEndingLineType value; it is passed on,
            // not copied.
            var group = LimitedCostHelper.EndingLineTypeArray;

            if (needLines || needType)
            {
                return new GreateType(group, factory, factory.Group, needLines, needType);
            }
            else
            {
                var provider = new LimitedCostProvider_Cache(group, factory);
                return new LimitedCostDistribution(provider);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IReferenceTypeSystemDistribution DoGrouping_ReferenceTypes(ISum sum, bool needLines, bool needType)
        {
            var factory = CreateFactory(sum);
            var group = LimitedCostHelper.EndingLineTypeArray;

            return GreateType.CreateReferenceTypes(group, factory, factory.Group, needLines, needType);
        }

        #endregion

        #region static members

        /// <summary>
        /// Checks the estimate and its Condition_1, which GroupToOceBySections reads directly;
        /// throws CallaTiaErrorArgumentNullException naming whichever is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckEstimate(IEstimate estimate)
        {
            if (estimate == null)
                throw new CallaTiaErrorArgumentNullException("estimate");
            if (estimate.Condition_1 == null)
                throw new CallaTiaErrorArgumentNullException("estimate.Condition_1");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckSum(ISum sum)
        {
            if (sum == null)
                throw new CallaTiaErrorArgumentNullException("sum");
        }

        #region Delta

        /// <summary>
        /// Returns the correction that brings the entries' sum to the estimate total Sum_17_1_,
        /// that is, the total minus the sum. Example: entries summing to 100.4 against a total of
        /// 100 give -0.4. Both branches return the same negated delta, and a NaN total makes the
        /// result NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetTotalDifference<T>(IEstimate estimate, IEnumerable<KeyValuePair<T, double>> result)
        {
            var total_should_be = estimate.Sum_21.Sum_17_1_.Value;
            var total_delta = result.Sum(it => it.Value) - total_should_be;

            if (double.IsNaN(total_should_be) || Math.Abs(total_should_be - 0) < CommonSettings.D)
                return -(0 + total_delta);
            else
                return -total_delta;
        }

        #endregion

        /// <summary>
        /// Dispatches on the grouping kind: the three header kinds group by EnumEstimateHeader, the
        /// limited-cost kind groups by EnumEndingLineType, and every result is rekeyed by byte.
        /// For the header grouping, headers without computed entries are filled from costs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDictionary<byte, double> FillHoles(IEstimate estimate, IDictionary<byte, IGrouperValue> costs, EnumInternalGrouperType igt)
        {
            switch (igt)
            {
                case EnumInternalGrouperType.igt_EstimateHeader:
                    // Headers the computed entries lack take the figure handed in costs.
                    var grouped = DoGrouping_Enum<EstimateCalculator.EnumEstimateHeader>(estimate, igt).ToDictionary(it => (byte)it.Key, it => it.Value);
                    foreach (var hole in costs.Where(it => !grouped.ContainsKey(it.Key)))
                        grouped.Add(hole.Key, hole.Value.Value);
                    return grouped;
                case EnumInternalGrouperType.igt_OceByLines:
                    return DoGrouping_Enum<EstimateCalculator.EnumEstimateHeader>(estimate, igt).ToDictionary(it => (byte)it.Key, it => it.Value);
                case EnumInternalGrouperType.igt_OceBySections:
                    return DoGrouping_Enum<EstimateCalculator.EnumEstimateHeader>(estimate, igt).ToDictionary(it => (byte)it.Key, it => it.Value);
                case EnumInternalGrouperType.igt_LimitedCost:
                    return DoGrouping_Enum<EnumEndingLineType>(estimate, igt).ToDictionary(it => (byte)it.Key, it => it.Value);
            }

            // Reached only for a value outside the four listed kinds.
            return null;
        }

        /// <summary>
        /// Sums the computed values of detail entries by the enum value stored in their
        /// GrouperEnumAttribute. Entries without the attribute are skipped, and enum values with no
        /// entries are absent from the result. For EnumEstimateHeader one balancing header also
        /// receives GetTotalDifference, so the table adds up to the estimate total. Example:
        /// Equipment entries of 50 and 30 plus a Salary entry of 20, against a total of 99, give
        /// Equipment 79 and Salary 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDictionary<TGrouperType, double> DoGrouping_Enum<TGrouperType>(IEstimate estimate, EnumInternalGrouperType igt)
            where TGrouperType : struct, IComparable, IConvertible, IFormattable
        {
            var factory = CreateFactory(estimate);

            var typeGrouping = typeof(TGrouperType);

            // The generic constraint still admits non-enum structs; for those, null is returned.
            if (!typeGrouping.IsEnum)
            {
                return null;
            }

            // SingleOrDefault throws if an entry carries the attribute more than once; the
            // attribute's first constructor argument is cast to the enum type.
            var list = from u in factory.DetailHelper.DetailList_Computed

                       let attrib = u.CustomAttributes
                                     .SingleOrDefault(ca => ca.AttributeType == typeof(GrouperEnumAttribute))
                       where attrib != null
                       select new
                       {
                           v = u.Computed.Value,
                           a = (TGrouperType)attrib.ConstructorArguments[0].Value,
                       };

            // Materialised once, so the grouping and GetTotalDifference see the same entries and
            // the query is not run twice.
            var result = list.Select(it => new KeyValuePair<TGrouperType, double>(it.a, it.v)).ToArray();
            var grouping = result.GroupBy(it => it.Key);

            var igt_result = big(grouping);

            return igt_result;

            IDictionary<TGrouperType, double> big(IEnumerable<IGrouping<TGrouperType, KeyValuePair<TGrouperType, double>>> collection)
            {
                Dictionary<TGrouperType, double> dict = new Dictionary<TGrouperType, double>();

                foreach (var desc in collection)
                {
                    double sum = desc.Sum(it => it.Value);

                    // The type check comes first, so the boxed EnumEstimateHeader is unboxed to
                    // TGrouperType only when the two types match. Equipment balances header
                    // grouping and UN_13_1_CostOfJobsInProductionFacilities balances the other
                    // header kinds; if the balancing key has no entries, no correction is added.
                    if (typeGrouping == typeof(EstimateCalculator.EnumEstimateHeader) && desc.Key.Equals((TGrouperType)(object)(igt == EnumInternalGrouperType.igt_EstimateHeader ? EstimateCalculator.EnumEstimateHeader.Equipment : EstimateCalculator.EnumEstimateHeader.UN_13_1_CostOfJobsInProductionFacilities)))
                    {
                        // The difference is computed over all entries, not just this group, and it
                        // is added once because GroupBy keys are unique.
                        sum += GetTotalDifference(estimate, result);
                    }

                    dict.Add(desc.Key, sum);
                }

                #region collpase

                return dict;
                #endregion
            }

        }

        #endregion
    }
}
