// Stands in for the missing AweSpace library: the converters of the kinds of old records, by the record's type text. None is in
// the repository, so no type has one.
namespace AweSpace.Inline
{
    public static class ConvertingByIdRegistrator
    {
        public static AweObjectConverting GetConveter(string type) => null;
    }
}
