// Stands in for the missing ArosCommon library: the wait dialog that long work reports to. It is
// implemented by GarviTix.WaitDialog; WaitWindow reads the show/close members, the workers the rest.
using ArosCommon.Progress;

namespace ArosCommon
{
    public interface IWaitDialog
    {
        string Message { get; set; }

        /// <summary>While true the window refreshes the elapsed time on its own.</summary>
        bool DoTiming { get; set; }

        void SetMessage(string message);

        void Assign(IProgressNotyfy progress);

        void Update();

        double DelayShow { get; }

        double Size { get; }

        bool ShouldClose { get; }

        void DialogClosed();
    }
}
