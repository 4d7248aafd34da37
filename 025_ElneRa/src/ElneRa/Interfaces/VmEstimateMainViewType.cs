/*
 * Names the main view an estimate layer shows (IVM_Layer.EstimateMainViewType). Its values are not
 * known; nothing in the repository names one.
 */
namespace ElneRa.Interfaces
{
    public enum VmEstimateMainViewType
    {
    }
}
