/*
 * Inherits IOptionContainer both directly and through the tree form contract, yet implementers
 * provide its members only once.
 */
namespace SettingsInterfaces
{
    public interface IPriceReferenceOptionContainer : IOptionContainer, ICommonTreeFormOptionContainer, IWrapModeOptionContainer
    {
        IOption<int> SelectedZone { set; get; }
    }
}
