/*
 * Exposes a read-only integer mark type for an item.
 */
namespace ElneRa.Interfaces
{
    public interface IMarkType
    {
        int MarkType { get;}
    }
}
