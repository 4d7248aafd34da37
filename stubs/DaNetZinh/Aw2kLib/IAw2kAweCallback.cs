// Stands in for the missing DaNetZinh library: the old estimate component's completion callback (COM interop).
namespace DaNetZinh.Aw2kLib
{
    public interface IAw2kAweCallback
    {
        void DatabaseCreateCompleted();
        void LoadFileCompleted();
    }
}
