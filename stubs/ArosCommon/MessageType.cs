// Stands in for the missing ArosCommon library: the kind of a notice, which decides how long an
// auto-hiding notice stays.
namespace ArosCommon
{
    public enum MessageType
    {
        Information,
        Warning,
        Error
    }
}
