/*
 * Named group holding only the wrap mode of the common coefficients reference.
 */
namespace SettingsInterfaces
{
    public interface ICoefficientCommonReferenceOptionContainer : IOptionContainer, IWrapModeOptionContainer
    {
    }
}
