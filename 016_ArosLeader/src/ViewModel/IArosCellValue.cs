/*
 * The value of a composite estimate's cell: the entity (row) it belongs to.
 */
namespace ArosLeader.ViewModel
{
    public interface IArosCellValue
    {
        object Entity { get; }
    }
}
