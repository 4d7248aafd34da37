/*
 * Describes a tree grid row that holds child rows in AllItems.
 */
using System.Collections.Generic;
namespace ElneRa.Interfaces
{
    public interface ITreeDataGridGroup: ITreeDataGridItem
    {
        ICollection<ITreeDataGridItem> AllItems { get; }
    }
}
