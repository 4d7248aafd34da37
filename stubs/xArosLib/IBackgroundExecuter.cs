// Stands in for the missing xArosLib library: one query run by IConnection_Executing_Background.
namespace xArosLib.Db
{
    public interface IBackgroundExecuter
    {
        bool IsBusy { get; }
    }
}
