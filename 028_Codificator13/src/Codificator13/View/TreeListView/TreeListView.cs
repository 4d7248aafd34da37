/*
 * Tree view whose generated item containers are TreeListViewItem; an item that is already a
 * TreeViewItem is used directly as its own container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Codificator13.View.TreeListView
{
    public class TreeListView : System.Windows.Controls.TreeView
    {
        protected override DependencyObject
            GetContainerForItemOverride() => new TreeListViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeViewItem;
    }
}
