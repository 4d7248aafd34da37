/*
 * Makes the managers of a hosted grid control's actions (its export).
 */
using ArosLeader.ViewModel;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public static class GridManagers
    {
        public static ExportManager ExportManager(IArosViewControl control)
        {
            return new ExportManager(control);
        }
    }
}
