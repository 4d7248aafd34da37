/*
 * Writes a caught exception's full report to the log without sending it (settings that fail to
 * load or save are the callers).
 */
using System;

namespace Logger
{
    public static class ExceptionLogger
    {
        public static void Write(Exception ex)
        {
            ex.LogErrorMessage(null, null, ErrorSendMode.LogOnly);
        }
    }
}
