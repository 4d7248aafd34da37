/*
 * An item (estimate or group) of the tree of estimate groups.
 */
namespace FenraZo.DataGridControl
{
    public interface ISPathItem
    {
    }
}
