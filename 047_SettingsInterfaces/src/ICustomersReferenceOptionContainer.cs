/*
 * Named group holding only the wrap mode of the customers reference.
 */
namespace SettingsInterfaces
{
    public interface ICustomersReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
