// Stands in for the missing ArosCommon library: counts done steps out of a known total as a
// percentage and reports each step (and each skipped one, with its message) to the wait dialog.
using System;

namespace ArosCommon.Progress
{
    public class Progress : IProgressNotyfy
    {
        readonly int _count;
        int _done;
        string _message;

        public Progress(IWaitDialog dialog, int count)
        {
            _count = count;
            dialog?.Assign(this);
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public int Value => _count <= 0 ? 100 : Math.Min(100, _done * 100 / _count);

        public string GetMessage() => _message;

        public void NotifyProgress()
        {
            _done++;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(Value));
        }

        /// <summary>A step that failed: its message is shown, the count does not advance.</summary>
        public void NotifyBreak(string message)
        {
            _message = message;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(Value));
        }
    }
}
