/*
 * Extends IVM_LayerColumn with one read-only flag for tree-grid columns.
 */
namespace MellaTix.Column
{
    public interface IVmTreeDataLayerColumn:IVM_LayerColumn
    {
        /// <summary>
        /// В колонке есть кнопка развертывания.
        /// </summary>
        bool HaveExpander { get;}
    }
}
