// The part of the grouper (braleRen.Grouper) that is missing from the repository: the other half of Core,
// which makes the factories the groupings read. The estimate's detail entries are the properties
// of its Detail object, each with the attributes it carries and its computed figure.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using braleRen.EstimateCalculator;

namespace braleRen.Grouper
{
    public static partial class Core
    {
        private static GrouperFactory CreateFactory(IEstimate estimate)
        {
            return new GrouperFactory(estimate.Detail);
        }

        private static GrouperFactory CreateFactory(ISum sum)
        {
            CheckSum(sum);
            return new GrouperFactory(sum);
        }

        internal class GrouperFactory
        {
            internal GrouperFactory(object detail)
            {
                DetailHelper = new GrouperDetailHelper(detail);
            }

            internal GrouperFactory(ISum sum)
            {
                Group = sum;
            }

            internal ISum Group { get; }

            internal GrouperDetailHelper DetailHelper { get; }
        }

        internal class GrouperDetailHelper
        {
            private readonly object m_Detail;

            internal GrouperDetailHelper(object detail)
            {
                m_Detail = detail;
            }

            internal IEnumerable<GrouperDetail> DetailList_Computed =>
                m_Detail.GetType().GetProperties().Where(p => p.PropertyType == typeof(Figure<double>))
                    .Select(p => new GrouperDetail(p, (Figure<double>)p.GetValue(m_Detail))).ToList();
        }

        internal class GrouperDetail
        {
            private readonly PropertyInfo m_Property;

            internal GrouperDetail(PropertyInfo property, Figure<double> computed)
            {
                m_Property = property;
                Computed = computed;
            }

            internal IEnumerable<CustomAttributeData> CustomAttributes => m_Property.CustomAttributes;

            internal Figure<double> Computed { get; }
        }
    }
}
