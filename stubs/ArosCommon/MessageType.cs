// Stands in for the missing ArosCommon library: the kind of a notice, which decides how long an
// auto-hiding notice stays, and of a message window (an information, a yes/no question).
namespace ArosCommon
{
    public enum MessageType
    {
        Information,
        Warning,
        Error,
        Info,
        YesNo
    }
}
