/*
 * An entity control's input modes: browsing (the default, in which the toolbar works) and editing.
 */
namespace ArosLeader.ViewModel
{
    public enum EntityInputMode
    {
        Default,
        Edit
    }
}
