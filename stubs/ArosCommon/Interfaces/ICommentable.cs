// Stands in for the missing ArosCommon library: a marker contract of an estimate row view model
// (025's IVM_Item0); no member of it is used in the repository.
namespace ArosCommon.Interfaces
{
    public interface ICommentable
    {
    }
}
