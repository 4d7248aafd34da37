// The part of the grouper (braleRen.Grouper) that is missing from the repository: the VAT and endings of a line or
// section grouping, from the estimate's figures: its endings, and VAT at its rate on the lines and endings.
using System.Collections.Generic;
using System.Linq;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    internal static class GrouperHelper
    {
        internal static void MakeVatEnding(IEstimate estimate, IDictionary<EstimateCalculator.EnumEstimateHeader, double> lines,
            out Dictionary<EstimateCalculator.EnumEstimateHeader, double> resultLines, out double endings, out double vat)
        {
            resultLines = new Dictionary<EstimateCalculator.EnumEstimateHeader, double>(lines);
            endings = estimate.Sum_21.Endings.Value;
            vat = (resultLines.Values.Sum() + endings) * estimate.Sum_21.VAT_Percent / 100;
        }
    }
}
