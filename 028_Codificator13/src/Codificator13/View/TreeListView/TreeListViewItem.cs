/*
 * Tree item that also makes its own children TreeListViewItem, so the custom container type
 * carries through every nesting level; Level, read-only, counts the levels above the item (0 for
 * the tree's own items).
 */
using System.Windows;
using System.Windows.Controls;

namespace Codificator13.View.TreeListView
{
    public class TreeListViewItem:TreeViewItem
    {
        private int _level;
        public int Level => _level;

        protected override DependencyObject
            GetContainerForItemOverride() => new TreeListViewItem { _level = _level + 1 };

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeViewItem;
    }
}
