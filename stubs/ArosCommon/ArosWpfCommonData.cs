// Stands in for the missing ArosCommon library: the shared data of the WPF programs. The web
// connection to the vendor's server is not rebuilt here; nothing opens it, so closing only
// forgets it.
namespace ArosCommon
{
    public static class ArosWpfCommonData
    {
        public static bool IsWebArosConnectionOpen { get; private set; }

        public static void CloseWebArosConnection()
        {
            IsWebArosConnectionOpen = false;
        }
    }
}
