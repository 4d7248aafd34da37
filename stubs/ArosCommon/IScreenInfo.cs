// Stands in for the missing ArosCommon library: one part of the environment description
// (implemented in 039_EnviromentInfo).
namespace ArosCommon
{
    public interface IScreenInfo
    {
        string GetFormatedInfo { get; }
    }
}
