/*
 * The grid shown: what it holds and the filler that filled it.
 */
namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public static class GridHolder
    {
        public static AreaContent.AreaEnum GridContentType { get; set; }

        public static GridFillerManager GridFillerManager { get; } = new GridFillerManager();
    }
}
