// Stands in for the missing ArosCommon library: the role of a message-box button.
namespace ArosCommon
{
    public enum ButtonType
    {
        Ok,
        No,
        Cancel
    }
}
