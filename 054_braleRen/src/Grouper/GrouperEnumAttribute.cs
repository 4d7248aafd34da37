// The part of the grouper (braleRen.Grouper) that is missing from the repository: marks a detail entry of the
// calculation with the header (or ending-line type) its figure counts to.
using System;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GrouperEnumAttribute : Attribute
    {
        public GrouperEnumAttribute(EstimateCalculator.EnumEstimateHeader header)
        {
        }

        public GrouperEnumAttribute(EnumEndingLineType lineType)
        {
        }
    }
}
