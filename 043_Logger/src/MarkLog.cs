/*
 * Marks a passing event (such as a disposed timer) in the log as information.
 */
namespace Logger
{
    public static class MarkLog
    {
        public static void AddInfo(string message)
        {
            NlogHelp.Logger.Info(message);
        }
    }
}
