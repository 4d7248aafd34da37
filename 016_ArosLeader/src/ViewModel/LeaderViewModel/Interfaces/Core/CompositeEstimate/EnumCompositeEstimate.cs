/*
 * The columns of the composite estimate list that the screens read by name.
 */
namespace ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate
{
    public enum EnumCompositeEstimate
    {
        SPR_WORKS_START_ID,
        REFERENCE_ID
    }
}
