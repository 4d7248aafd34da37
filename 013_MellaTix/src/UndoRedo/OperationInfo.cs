/*
 * Carries one undo/redo step: a view-model entry plus separate estimate and act record entries.
 */
namespace MellaTix.UndoRedo
{
    public class OperationInfo
    {
        public VmInfo ViewModelInfo { get; set; }

        public ModelInfo EstimateInfo { get; set; }

        public ModelInfo ActInfo { get; set; }
    }
}
