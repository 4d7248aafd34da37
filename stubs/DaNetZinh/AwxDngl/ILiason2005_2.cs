// Stands in for the missing DaNetZinh library: the legacy liaison (awxdngl.dll, COM interop) that daxdock.dll makes.
namespace DaNetZinh.AwxDngl
{
    public interface ILiason2005_2
    {
    }
}
