/*
 * The code tree control a reference screen hosts (not in the repository): its root nodes, the
 * selected node and its field values, selection by node id, and rereading its data.
 */
using System;
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public interface ICodeTreeControl
    {
        IEnumerable<ICodeTreeItem> RootItems { get; }
        ICodeTreeItem SelectedItem { get; }

        T GetSelectValue<T>(string field, SprPipe refbook);
        void SelectByNodeId(Guid id);
        void Reload();
    }
}
