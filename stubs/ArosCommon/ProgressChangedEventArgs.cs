// Stands in for the missing ArosCommon library: the arguments of IProgressNotyfy.ProgressChanged.
using System;

namespace ArosCommon.Progress
{
    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(int value)
        {
            Value = value;
        }

        /// <summary>Percent done, 0 to 100.</summary>
        public int Value { get; }
    }
}
