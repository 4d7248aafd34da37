/*
 * Reloads a directory shown as a tree beside a grid and tries to keep the tree selection.
 * DoUpdateData remembers the Guid in the selected node's Tag (or the changed record's, when it is
 * one of that node's children) and calls Refresh, which queries through the connection, rebinds
 * the view and rebuilds the tree with FillTree. If Find locates and selects the remembered Guid
 * afterwards, FillTree runs again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ArosLeader.SprView;
using FenroTro.DaData;
using ArosLeader.Properties;

namespace ArosLeader.SprTreeView
{
    abstract partial class xAros_Tools
    {
        /// <summary>
        /// Every node Tag must hold a Guid, because the casts below unbox it directly and throw on
        /// null or another type.
        /// </summary>
        internal static void DoUpdateData(Guid id, DataGridView grid, TreeView tree, DataView viewTable,
                                          string sFieldParent, string sTable,
                                          FillTreeDelegate FillTree, FillTreeDelegate AfterSelectNode,
                                          IConnectionCover conn)
        {
            TreeNode selectedNode = tree.SelectedNode;
            Guid nodeId = Guid.Empty;
            if ( selectedNode != null )
            {
                nodeId = ( Guid ) selectedNode.Tag;

                // When the node the user is on holds the changed record, that record is the one
                // selected again after the reload.
                for ( int i = 0 ; i < selectedNode.Nodes.Count ; i++ )
                {
                    if ( ( Guid ) selectedNode.Nodes[ i ].Tag == id )
                    {
                        nodeId = id;
                        break;
                    }
                }
            }
            // Refresh clears tree.Nodes, so only the remembered Guid survives the reload, not the
            // TreeNode objects.
            Refresh(grid, tree, viewTable, sFieldParent, sTable, FillTree, AfterSelectNode, conn);
            if ( nodeId!=Guid.Empty )
            {
                if ( Find(tree.Nodes, nodeId) ) 
                    FillTree(grid, tree, viewTable,conn, sFieldParent, sTable);
            }
        }

        internal static void Refresh(DataGridView grid, TreeView tree, DataView viewTable, string sFieldParent, string sTable,
                                     FillTreeDelegate FillTree, FillTreeDelegate AfterSelectNode, IConnectionCover conn)
        {
            // If SelectRows reports failure, a message is shown and the tree and grid are left as
            // they were.
            if ( !conn.SelectRows( sFieldParent, sTable ) )
            {
                ShowMessageRefreashError();
                return;
            }
            conn.BindViewTable(viewTable);
            tree.Nodes.Clear();
            ( ( DataView )grid.DataSource )[ 0 ].Row.ClearErrors();

            FillTree(grid, tree, viewTable, conn, sFieldParent, sTable);
            // This assumes the grid has at least one row and a current row.
            grid.Sort(grid.Columns[ 1 ], ListSortDirection.Ascending);
            grid.CurrentRow.Selected = false;
            grid.Rows[ 0 ].Selected = true;
            grid.CurrentCell = grid.Rows[ 0 ].Cells[ 1 ];
            // A first cell holding "-1" selects the first tree node and calls AfterSelectNode.
            // With no tree nodes, the grid lets the user add rows instead.
            if ( grid[ 0, 0 ].Value.ToString() == "-1" )
            {
                if ( tree.Nodes.Count > 0 )
                {
                    tree.SelectedNode = tree.Nodes[ 0 ];
                    AfterSelectNode(grid, tree, viewTable, conn, sFieldParent, sTable);
                }
                else grid.AllowUserToAddRows = true;
            }
        }

        /// <summary>
        /// Protected constructor on an abstract class, so the static helpers are called without an
        /// instance.
        /// </summary>
        protected xAros_Tools(){}
    }
}
