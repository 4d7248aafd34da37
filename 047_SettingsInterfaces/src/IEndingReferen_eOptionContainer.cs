/*
 * Named group holding only the wrap mode of the endings reference (Cyrillic "с" in the name).
 */
namespace SettingsInterfaces
{
    public interface IEndingReferenсeOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
