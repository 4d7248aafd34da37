/*
 * Tree item that also makes its own children TreeListViewItem, so the custom container type
 * carries through every nesting level; Level exposes _level read-only.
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
            GetContainerForItemOverride() => new TreeListViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeViewItem;
    }
}
