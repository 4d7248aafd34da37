// Stands in for the missing ArosCommon library: a progress source that a wait dialog listens to.
using System;

namespace ArosCommon.Progress
{
    public interface IProgressNotyfy
    {
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        string GetMessage();

        void NotifyProgress();
    }
}
