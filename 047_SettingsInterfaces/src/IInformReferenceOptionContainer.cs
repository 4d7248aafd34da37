/*
 * Tree form layout of the inform reference: the splitters and the tree flag, nothing more.
 */
namespace SettingsInterfaces
{
    public interface IInformReferenceOptionContainer : ICommonTreeFormOptionContainer
    {
    }
}
