// Stands in for the missing Dogovors.Dialog library: the contract that a reports-list plugin
// exports through MEF.
namespace Dogovors.Dialog
{
    public interface IListReports
    {
    }
}
