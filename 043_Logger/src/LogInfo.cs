/*
 * Writes one line of information to the log.
 */
namespace Logger
{
    public static class LogInfo
    {
        public static void Write(string message)
        {
            NlogHelp.Logger.Info(message);
        }
    }
}
