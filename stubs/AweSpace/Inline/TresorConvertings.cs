// Stands in for the missing AweSpace library: the kinds of old records by their type number (their names are not in the repository).
namespace AweSpace.Inline
{
    public enum TresorConvertings : short
    {
    }
}
