/*
 * Named group holding only the wrap mode of the indexes reference (Cyrillic "с" in the name).
 */
namespace SettingsInterfaces
{
    public interface IIndexesReferenсeOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
