// Stands in for the missing ArosCommon library: string checks the parts share.
namespace ArosCommon.Helpers
{
    public static class NullStringHelper
    {
        public static bool IsNullOrWhiteSpace(string value) => string.IsNullOrWhiteSpace(value);
    }
}
