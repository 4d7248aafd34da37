/*
 * A zone of a reference's view that the screen switches between (the tree zone is one of them).
 */
namespace ArosLeader.ViewModel
{
    public class ZoneItem
    {
    }
}
