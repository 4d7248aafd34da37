/*
 * Tree form layout of the contracts reference: the splitters and the tree flag, nothing more.
 */
namespace SettingsInterfaces
{
    public interface IContractsReferenceOptionContainer : ICommonTreeFormOptionContainer
    {
    }
}
