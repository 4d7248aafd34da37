/*
 * A hosted grid control that shows a reference by column index and can reread its current row.
 */
namespace ArosLeader.ViewModel.LeaderViewModel.Interfaces.TreeAllSpr.User_Control
{
    public interface ColumnIndexControl : IArosViewControl
    {
        void ExecuteRefreshRow();
    }
}
