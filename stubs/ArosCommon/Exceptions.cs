// Stands in for the missing ArosCommon library: reports an exception to the user; here it goes to
// the trace log.
using System;
using System.Diagnostics;

namespace ArosCommon
{
    public static class Exceptions
    {
        public static void ShowException(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
