/*
 * Named group holding only the wrap mode of the contractors reference.
 */
namespace SettingsInterfaces
{
    public interface IContractorsReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
