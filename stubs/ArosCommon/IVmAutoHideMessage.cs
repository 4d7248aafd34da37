// Stands in for the missing ArosCommon library: a notice that hides itself after a while
// (implemented by TalbeTro.VmAutoHideMessage).
namespace ArosCommon
{
    public interface IVmAutoHideMessage
    {
        string Title { get; set; }

        string Message { get; set; }

        MessageType Type { get; set; }
    }
}
