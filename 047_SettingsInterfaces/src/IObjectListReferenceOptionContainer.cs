/*
 * Tree form layout of the object estimate list: the splitters and the tree flag, nothing more.
 */
namespace SettingsInterfaces
{
    public interface IObjectListReferenceOptionContainer : ICommonTreeFormOptionContainer
    {
    }
}
