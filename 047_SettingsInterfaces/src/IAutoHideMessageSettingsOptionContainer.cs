/*
 * Holds one on/off option for each colour of auto-hiding message: green, yellow and red.
 */
namespace SettingsInterfaces
{
    public interface IAutoHideMessageSettingsOptionContainer : IOptionContainer
    {
        IOption<bool> ShowGreenAutoHideMessages { get; }
        IOption<bool> ShowYellowAutoHideMessages { get; }
        IOption<bool> ShowRedAutoHideMessages { get; }
    }
}
