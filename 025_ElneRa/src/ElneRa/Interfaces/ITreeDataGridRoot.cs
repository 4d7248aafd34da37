/*
 * Describes the top group of a tree grid, which adds a WPF ICollectionView, a settable current row
 * and a columns provider.
 */
using System.ComponentModel;
using MellaTix.Columns;

namespace ElneRa.Interfaces
{
    public interface ITreeDataGridRoot : ITreeDataGridGroup
    {
        ICollectionView View { get; }
        ITreeDataGridItem CurrentItem { get; set; }
        ITreeDataGridColumnsProvider ColumnsProvider { get; }
    }
}
