/*
 * The filler of the grid shown: the id of the parent whose rows it filled, which an export names.
 */
namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public class GridFillerManager
    {
        public int ParentId { get; set; }

        public int GetParentIDForExport()
        {
            return ParentId;
        }
    }
}
