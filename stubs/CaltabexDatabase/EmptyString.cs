// Stands in for the missing iA_Data library: how a text normalisation treats an empty text.
namespace iA_Data.Common
{
    public enum EmptyString
    {
        NotNull
    }
}
