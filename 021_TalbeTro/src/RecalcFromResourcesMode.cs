/*
 * The modes of recalculating the unit cost of rates that DefaultMessages describes. The enum is
 * declared nowhere in the repository (006's PriceRecalcer.RecalcFromResourcesMode has other
 * members), so it stands beside its only user.
 */
namespace TalbeTro
{
    public enum RecalcFromResourcesMode
    {
        Letter,
        CodiferLetter,
        BaseCoeff,
        CoeffForAll
    }
}
