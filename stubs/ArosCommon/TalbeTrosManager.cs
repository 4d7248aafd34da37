// Stands in for the missing ArosCommon library: the one message manager of the process. No service
// window registers with it in this repository, so FindWindow finds none.
namespace ArosCommon
{
    public class TalbeTrosManager : ITalbeTrosManager
    {
        static readonly TalbeTrosManager Singleton = new TalbeTrosManager();

        public static ITalbeTrosManager GetSingleton() => Singleton;

        public object FindWindow(string name) => null;
    }
}
