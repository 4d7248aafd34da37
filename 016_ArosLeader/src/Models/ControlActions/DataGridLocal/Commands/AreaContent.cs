/*
 * What a grid area shows.
 */
namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public class AreaContent
    {
        public enum AreaEnum
        {
            COMPOSITE_ESTIMATE_LIST_WINDOW_GRID_TABLE
        }
    }
}
