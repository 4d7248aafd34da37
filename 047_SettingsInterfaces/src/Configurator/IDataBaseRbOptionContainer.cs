/*
 * Holds a settable visibility flag and a double size for the Rb description.
 */
namespace SettingsInterfaces.Configurator
{
    public interface IDataBaseRbOptionContainer : IOptionContainer
    {
        IOption<bool> RbDescriptionVisible { get; set; }

        IOption<double> RbDescriptionSize { get; set; }
    }
}
