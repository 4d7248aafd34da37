// Stands in for the missing ArosCommon library: comparison helpers.
namespace ArosCommon
{
    public static class ObjectHelper
    {
        /// <summary>
        /// True when the version (first1, second1, third1) is later than (first2, second2, third2).
        /// </summary>
        public static bool CompareTo(int first1, int second1, int third1, int first2, int second2, int third2)
        {
            if (first1 != first2) return first1 > first2;
            if (second1 != second2) return second1 > second2;
            return third1 > third2;
        }
    }
}
