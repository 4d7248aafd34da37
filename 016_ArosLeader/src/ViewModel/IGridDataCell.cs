/*
 * One cell of a hosted grid control's row.
 */
namespace ArosLeader.ViewModel
{
    public interface IGridDataCell
    {
        object Value { get; }
    }
}
