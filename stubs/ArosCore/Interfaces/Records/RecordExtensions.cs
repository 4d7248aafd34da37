// Stands in for the missing ArosCore library (the estimate model): what a record hands the calculator, its use-indexes setting, its quantity per parent and
// the resources below it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ArosCore.Classes.Calc;
using ArosCore.Interfaces.Costs;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Interfaces.Records
{
    public static class RecordExtensions
    {
        public static EstimateCalcSource EstimateCalcSource(this IEstimateRecord record) => new EstimateCalcSource(record);

        public static EstimateChargeCalcSource EstimateCalcSource(this IEstimateCharge charge) => new EstimateChargeCalcSource(charge);

        public static EstimateIndexCalcSource EstimateCalcSource(this IEstimateIndex index) => new EstimateIndexCalcSource(index);

        public static EstimatePriceCalcSource EstimateCalcSource(this IEstimatePrice price) => new EstimatePriceCalcSource(price);

        public static EstimatePriceCalcSource EstimateCalcSource(this IPrice price) => new EstimatePriceCalcSource(price.Parent);

        public static bool GetUseIndexes(this IEstimatePrice price) => price.UseIndexes;

        public static bool GetUseIndexes(this IEstimateResource resource) => resource.UseIndexes;

        /// <summary>
        /// A main resource's quantity per its parent (ParentedQt when it has one), else the
        /// resource's own quantity; text that is not a number gives 0.
        /// </summary>
        public static double ParentedQuantity(this IEstimateResource resource)
        {
            var text = (resource as IEstimateMainResource)?.ParentedQt;
            if (string.IsNullOrEmpty(text))
                text = resource.Quantity;
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double quantity);
            return quantity;
        }

        /// <summary>The resources below the record: those it holds and theirs, depth first.</summary>
        public static IEnumerable<IEstimateResource> GetChildrensAndRecursive(this IEstimateRecord record)
        {
            IEnumerable<IEstimateRecord> childrens;
            switch (record)
            {
                case IEstimateResource resource: childrens = resource.MainResources; break;
                case IEstimatePrice price: childrens = price.Resources; break;
                case IEstimateSection section: childrens = section.Records; break;
                case IEstimateLocal estimate: childrens = estimate.Sections; break;
                default: yield break;
            }

            foreach (var child in childrens)
            {
                if (child is IEstimateResource resource)
                    yield return resource;
                foreach (var item in child.GetChildrensAndRecursive())
                    yield return item;
            }
        }

        /// <summary>Runs the selection over the record once and hands back what it selected.</summary>
        public static List<T> EvaluateProperty<T>(this IEstimateRecord record, System.Func<IEstimateRecord, IEnumerable<T>> selector)
        {
            return selector(record).ToList();
        }

        /// <summary>
        /// The detail workloads are the estimate calculator's work, which is not in the repository:
        /// this plain stand-in does nothing.
        /// </summary>
        public static void EvaluateDetailWorkloads(this IEstimateRecord record)
        {
        }
    }
}
