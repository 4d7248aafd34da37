// Stands in for the missing CaltabexCommonWpf library: how a command's toolbar button behaves.
namespace CaltabexCommonWpf.Commands
{
    public enum ButtonType
    {
        PUSH,
        RADIO
    }
}
