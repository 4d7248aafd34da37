/*
 * The other half of DbLineEndingSchemeList: the name under which schemes without a region are listed.
 */
namespace BrisaZo.LineEnding
{
    public partial class DbLineEndingSchemeList
    {
        public const string RESERVED_SCHEME_REGION = "Без региона";
    }
}
