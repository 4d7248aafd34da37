/*
 * Tree form layout of the composite estimate list: the splitters and the tree flag, nothing more.
 */
namespace SettingsInterfaces
{
    public interface ICompositeListReferenceOptionContainer : ICommonTreeFormOptionContainer
    {
    }
}
