// Stands in for the missing ArosCommon library: which documents a search takes in. Its members are
// not known from the repository; no caller names one.
namespace ArosCommon.FindFilter
{
    public enum EnumDocumentFilter
    {
    }
}
