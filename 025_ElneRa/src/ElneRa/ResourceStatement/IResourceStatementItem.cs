/*
 * Describes a resource statement row that combines the grid properties and the item base. It has a
 * settable Code and Unit, a read-only Parent item and its DgProperties.
 */
using MellaTix.DataProvider;
using ElneRa;
using ElneRa.Interfaces;
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementItem : IVM_DG_Properties, IVM_Item0
    {
        string Code { get; set; }

        string Unit { get; set; }

        IVM_Item0 Parent { get; }

        IVmResourceStatementItemDgProperties DgProperties { get; }
    }
}
