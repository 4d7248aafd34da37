// Stands in for the missing DaNetZinh library: the old estimate component (aw2klib.dll, COM interop) that daxdock.dll makes.
namespace DaNetZinh.Aw2kLib
{
    public interface IAw2kAwe
    {
    }
}
