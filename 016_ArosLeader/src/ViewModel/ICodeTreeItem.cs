/*
 * A node of a code tree: its parent and children; a node copies an item of the codificator
 * library under itself.
 */
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public interface ICodeTreeItem
    {
        ICodeTreeItem Parent { get; }
        IEnumerable<ICodeTreeItem> Children { get; }

        void Copy(object item);
    }
}
