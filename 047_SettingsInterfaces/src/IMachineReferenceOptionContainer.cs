/*
 * Has the same shape as the material container: a wrap mode plus an integer selected zone.
 */
namespace SettingsInterfaces
{
    public interface IMachineReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
        IOption<int> SelectedZone { set; get; }
    }
}
