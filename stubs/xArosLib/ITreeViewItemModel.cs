// Stands in for the missing xArosLib library: an item of the combo-box tree view. The view shows
// DisplayValuePath, selects by SelectedValuePath and walks GetChildren / GetHierarchy.
using System.Collections.Generic;

namespace xArosLib.WpfControls.ComboBoxTreeView
{
    public interface ITreeViewItemModel
    {
        string SelectedValuePath { get; }

        string DisplayValuePath { get; }

        bool IsExpanded { get; set; }

        bool IsSelected { get; set; }

        bool IsGroup { get; }

        /// <summary>The item first, then its parents up to the root.</summary>
        IEnumerable<ITreeViewItemModel> GetHierarchy();

        IEnumerable<ITreeViewItemModel> GetChildren();
    }
}
