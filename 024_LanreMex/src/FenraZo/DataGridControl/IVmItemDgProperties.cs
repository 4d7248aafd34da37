/*
 * The grid-row properties of an item of the tree of estimate groups.
 */
namespace FenraZo.DataGridControl
{
    public interface IVmItemDgProperties
    {
    }
}
