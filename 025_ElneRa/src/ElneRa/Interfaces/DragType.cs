/*
 * Enumerates the drag modes an item can take: None, All, Move or Copy.
 */
namespace ElneRa.Interfaces
{
    public enum DragType
    {
        None,
        All,
        Move,
        Copy
    }
}
