/*
 * Recalculates any estimate record, or any cost object inside one, by finding the record that owns
 * the recalculation and calling its type-specific recalcer. Cost objects walk up their Parent
 * chain until they reach a record type. Indexes and ending lines recalculate their owner rather
 * than themselves.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using static BriveTix.Recalcer;
using static BriveTix.CoefficientRecalcer;
using static BriveTix.SectionRecalcer;
using System.Threading.Tasks;
using Logger;

namespace BriveTix
{
    public static  class UniversalRecalcer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Recalc(this IEstimateRecord record)
        {
            RecalcSync(record);
        }

        /// <summary>
        /// The recalculation has finished before this returns; the task it hands back only runs an
        /// empty action.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Task RecalcAsunc(this IEstimateRecord record)
        {
            RecalcSync(record);
            return Task.Factory.StartNew(() => { });
        }

        /// <summary>
        /// Cases are tried top to bottom, so an object that implements several of these interfaces
        /// is handled by the first one listed. A null, or an object that matches no case, does
        /// nothing, because type patterns never match null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RecalcSync(object recordObj)
        {
                switch (recordObj)
                {
                    case IEstimateMainResource mainResource:
                        // A main resource is not recalculated directly; the record it came from,
                        // ParentFrom, is recalculated instead.
                        mainResource.ParentFrom.Recalc();
                        break;

                    case IEstimateResource resource:
                        resource.Recalc();
                        break;

                    case IEstimatePrice price:
                        price.Recalc();
                        break;

                    case IEstimateLocal estimate:
                        estimate.Recalc();
                        break;

                    case IEstimateSection section:
                        section.Recalc();
                        break;

                    case IEstimateCharge charge:
                        charge.Recalc();
                        break;

                    case IEstimateIndex index:
                        // Indexes are recalculated through their parent local estimate, section or
                        // price; any other parent is left as it is.
                        switch (index.Parent)
                        {
                            case IEstimateLocal estimate:
                                estimate.Recalc();
                                break;

                            case IEstimateSection section:
                                section.Recalc();
                                break;

                            case IEstimatePrice price:
                                price.Recalc();
                                break;
                        }
                        break;

                    case IEstimateEnding ending:
                        ending.Recalc();
                        break;

                    case IEstimateEndingLine endingLine:
                        // Only ending lines under an importance coefficient level or a formal
                        // deduction amount lead to a recalculation, of that parent's Ending.
                        switch (endingLine.Parent)
                        {
                            case IEstimateImportanceCoefficientLevel importanceCoefficientLevel:
                                importanceCoefficientLevel.Ending.Recalc();
                                break;

                            case IEstimateFormalDeductionAmount formalDeductionAmount:
                                formalDeductionAmount.Ending.Recalc();
                                break;
                        }
                        break;

                    case ICostSum costSum:
                        // Cost wrappers recurse to their Parent until a record type is reached, or
                        // the chain ends in a null or unmatched object.
                        RecalcSync(costSum.Parent);
                        break;

                    case ICost cost:
                        RecalcSync(cost.Parent);
                        break;

                    case ICostSumInLevel costSumInLevel:
                        RecalcSync(costSumInLevel.Parent);
                        break;

                    case ICostPrice costPrice:
                        RecalcSync(costPrice.Parent);
                        break;
                }
        }

        /// <summary>
        /// Selects, through EvaluateProperty, every Material resource among the record's children
        /// and their descendants, recalculates each, and then evaluates the detail workloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RecalcAllMaterials(this IEstimateRecord record)
        {
            //Material
            foreach (var material in record.EvaluateProperty<IEstimateResource>(i => 
                i.GetChildrensAndRecursive().Where(r => r.ResourceType == ResourceType.Material)))
                material.Recalc();

            record.EvaluateDetailWorkloads();
        }
    }
}
