/*
 * Holds five text contact options and its own Save call, which is separate from
 * ICommonSettingsList.Save.
 */
namespace SettingsInterfaces
{
    public interface IContactAsOptionContainer : IOptionContainer
    {
        IOption<string> CompanyName { get; }

        IOption<string> City { get; }

        IOption<string> Email { get; }

        IOption<string> Telefon { get; }

        IOption<string> Contact { get; }

        void Save();
    }
}
