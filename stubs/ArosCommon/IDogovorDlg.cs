// Stands in for the missing ArosCommon library (also spelt CaltabexCommon): the contract that a
// contract-dialog plugin exports through MEF.
namespace ArosCommon
{
    public interface IDogovorDlg
    {
    }
}
