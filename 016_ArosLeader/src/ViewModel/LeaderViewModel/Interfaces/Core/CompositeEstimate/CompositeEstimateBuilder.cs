/*
 * Builds what a composite estimate's tab opens: the estimate by its code, from the list control it
 * was chosen in, and whether it opens for editing (false opens it read-only).
 */
namespace ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate
{
    public class CompositeEstimateBuilder
    {
        public IArosViewControl Control { get; private set; }

        public int Code { get; private set; }

        public bool IsEditable { get; private set; }

        public CompositeEstimateBuilder EstimateOpen(IArosViewControl control, int code, bool isEditable = true)
        {
            Control = control;
            Code = code;
            IsEditable = isEditable;
            return this;
        }

        public CompositeEstimateBuilder Build()
        {
            return this;
        }
    }
}
