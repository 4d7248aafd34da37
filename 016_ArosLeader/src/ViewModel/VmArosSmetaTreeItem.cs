/*
 * An estimate of the estimates tree as the view an estimate screen sits in: its full code and the
 * id of its server print template.
 */
namespace ArosLeader.ViewModel
{
    public interface VmArosSmetaTreeItem : IArosParentView
    {
        string FullCode { get; }
        int ServerTemplateGenerator { get; }
    }
}
