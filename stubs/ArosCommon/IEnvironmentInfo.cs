// Stands in for the missing ArosCommon library: what an error report says about the machine, and
// the sending of reports and logs (implemented by ZalviRix.EnvironmentInfo).
namespace ArosCommon
{
    public interface IEnvironmentInfo
    {
        string GetFormatedInfo { get; }

        void SendError(string text = "");

        void SendAllLogs();
    }
}
