/*
 * Serves as a mixin that holds only a string wrap mode and does not inherit IOptionContainer
 * itself.
 */
namespace SettingsInterfaces
{
    public interface IWrapModeOptionContainer
    {
        IOption<string> WrapMode { get; }
    }
}
