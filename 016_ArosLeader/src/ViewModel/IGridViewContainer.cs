/*
 * The part of a hosted grid control that holds its columns.
 */
namespace ArosLeader.ViewModel
{
    public interface IGridViewContainer
    {
        System.Windows.Controls.GridView GridView { get; }
    }
}
