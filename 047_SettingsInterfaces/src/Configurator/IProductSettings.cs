/*
 * The product the program presents itself as: its name, copyright and company (the about box).
 */
namespace SettingsInterfaces.Configurator
{
    public interface IProductSettings
    {
        string ProductName { get; }

        string Copyright { get; }

        string Company { get; }
    }
}
