/*
 * Declares an empty class that fills the view-model slot of OperationInfo and carries no data.
 */
namespace MellaTix.UndoRedo
{
    public class VmInfo
    {
    }
}
