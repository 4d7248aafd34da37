// Stands in for the missing ArosCommon library: one entry of the product's hidden string table
// (Text). The strings are hidden by the obfuscator and are not decoded here: Pop hands back an
// empty string.
namespace ArosCommon
{
    public sealed class HiddenText
    {
        public string Pop() => string.Empty;
    }
}
