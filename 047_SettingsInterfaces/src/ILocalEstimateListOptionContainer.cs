/*
 * Tree form layout of the local estimate list: the splitters and the tree flag, nothing more.
 */
namespace SettingsInterfaces
{
    public interface ILocalEstimateListOptionContainer : ICommonTreeFormOptionContainer
    {
    }
}
