// Stands in for the missing ArosCommon library: the document filter a search dialog is given.
namespace ArosCommon.FindFilter
{
    public interface IFindFilter
    {
        EnumDocumentFilter Filter { get; }
    }
}
