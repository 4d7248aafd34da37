/*
 * Named group holding only the wrap mode of the takedown reference.
 */
namespace SettingsInterfaces
{
    public interface ITakedownReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
