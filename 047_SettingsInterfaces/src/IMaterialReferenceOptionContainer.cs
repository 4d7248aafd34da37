/*
 * Combines the wrap mode mixin with a settable integer selected zone option.
 */
namespace SettingsInterfaces
{
    public interface IMaterialReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
        IOption<int> SelectedZone { set; get; }
    }
}
