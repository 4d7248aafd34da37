/*
 * A trace listener that appends every message to an in-memory StringBuilder, keeping the text in
 * order of arrival.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace ArosLeader
{
    /// <summary>
    /// Represents a <see cref="TraceListener"/> that captures trace messages to an in-memory log.
    /// </summary>
    public class ErrorLogTraceListener : TraceListener
    {
        private StringBuilder _buffer = new StringBuilder();
        private int index;

        /// <summary>
        /// The messages captured so far, in order of arrival (the debug panel shows them).
        /// </summary>
        public string Log
        {
            get { return _buffer.ToString(); }
        }

        public override void Write(string message)
        {
            _buffer.Append(message);
        }

        public override void WriteLine(string message)
        {
            // Routes through Write, so an override of Write also receives each message with its
            // line ending.
            Write(message + Environment.NewLine);
        }
    }
}
