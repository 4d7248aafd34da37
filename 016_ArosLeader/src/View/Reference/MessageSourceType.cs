/*
 * Who opens a message window: a view model.
 */
namespace ArosLeader.View.Reference
{
    public enum MessageSourceType
    {
        Vm
    }
}
