/*
 * Hands out the shared logger as an NLog.ILogger, for code that logs through the interface.
 */
namespace Logger.Interfaces
{
    public sealed class LogFactory
    {
        public static LogFactory Instance { get; } = new LogFactory();

        LogFactory() { }

        public NLog.ILogger Logger
        {
            get { return NlogHelp.Logger; }
        }
    }
}
