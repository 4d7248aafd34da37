// Turns what a batch run returned into the count the builders report (missing from the first commit;
// LanreNia.Helpers).
namespace LanreNia.Helpers
{
    internal static class StringHelper
    {
        /// <summary>
        /// ExecuteNonQuery gives -1 for a batch that changed no rows; the builders count that as 0.
        /// </summary>
        public static int CalculateExecuteValues(int result)
        {
            return result < 0 ? 0 : result;
        }
    }
}
