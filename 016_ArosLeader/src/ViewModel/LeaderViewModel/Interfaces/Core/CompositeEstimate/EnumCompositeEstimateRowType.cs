/*
 * The kinds of row of a composite estimate: a work (item) or a section (group).
 */
namespace ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate
{
    public enum EnumCompositeEstimateRowType
    {
        ITEM,
        GROUP
    }
}
