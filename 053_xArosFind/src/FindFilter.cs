/*
 * Exposes a document filter value through the IFindFilter interface's Filter property.
 */
using ArosCommon.FindFilter;

namespace xArosFind
{
    public class FindFilter : IFindFilter
    {
        EnumDocumentFilter _filter;
        public EnumDocumentFilter Filter { get; set; }

        public FindFilter(EnumDocumentFilter filter)
        {
            Filter = filter;
        }
    }
}
