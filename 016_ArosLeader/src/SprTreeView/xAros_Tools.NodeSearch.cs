/*
 * The rest of xAros_Tools: finding a node by the Guid in its Tag, and the message shown when a
 * reference cannot be reread.
 */
using System;
using System.Windows.Forms;

namespace ArosLeader.SprTreeView
{
    abstract partial class xAros_Tools
    {
        /// <summary>
        /// Looks through the nodes and all their children for the one whose Tag is id, and selects
        /// it in its tree; false when there is none.
        /// </summary>
        internal static bool Find(TreeNodeCollection nodes, Guid id)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is Guid && (Guid)node.Tag == id)
                {
                    node.TreeView.SelectedNode = node;
                    return true;
                }
                if (Find(node.Nodes, id)) return true;
            }
            return false;
        }

        internal static void ShowMessageRefreashError()
        {
            MessageBox.Show(@"Не удалось обновить данные справочника.", @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
