// The part of the grouper (braleRen.Grouper) that is missing from the repository: the VAT and endings of a line or
// section grouping. They are the calculator's arithmetic, which is not in the repository: this plain
// stand-in keeps the lines as they are and gives no endings and no VAT.
using System.Collections.Generic;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    internal static class GrouperHelper
    {
        internal static void MakeVatEnding(IEstimate estimate, IDictionary<EstimateCalculator.EnumEstimateHeader, double> lines,
            out Dictionary<EstimateCalculator.EnumEstimateHeader, double> resultLines, out double endings, out double vat)
        {
            resultLines = new Dictionary<EstimateCalculator.EnumEstimateHeader, double>(lines);
            endings = 0;
            vat = 0;
        }
    }
}
