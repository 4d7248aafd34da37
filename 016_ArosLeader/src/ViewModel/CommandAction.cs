/*
 * The mark actions a screen resets its marks for.
 */
namespace ArosLeader.ViewModel
{
    public enum CommandAction
    {
        MarkOneCommand,
        MarkAllCommand,
        UnMarkAllCommand
    }
}
