/*
 * Named group holding only the wrap mode of the technical-part coefficients reference.
 */
namespace SettingsInterfaces
{
    public interface ICoefficientFromTechnicalPartReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
