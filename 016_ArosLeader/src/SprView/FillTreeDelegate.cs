/*
 * Fills (or refills) a reference's tree and grid from the rows the connection has bound to the view.
 */
using System.Data;
using System.Windows.Forms;
using FenroTro.DaData;

namespace ArosLeader.SprView
{
    public delegate void FillTreeDelegate(DataGridView grid, TreeView tree, DataView viewTable, IConnectionCover conn,
                                          string sFieldParent, string sTable);
}
