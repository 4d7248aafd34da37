/*
 * An estimate of the estimate depository.
 * The old-estimate converter (024) takes it; its members are not in the repository.
 */
namespace EvtaVo.Estimate.Depository
{
    public class CCaltabexEstimate
    {
    }
}
