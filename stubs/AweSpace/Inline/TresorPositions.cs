// Stands in for the missing AweSpace library: whether a converted record of a kind gets a position. The kinds that do are not in
// the repository: none does here.
namespace AweSpace.Inline
{
    public static class TresorPositions
    {
        public static bool HasPosition(TresorConvertings type) => false;
    }
}
