/*
 * Describes one computed total of the estimate, as IVM_Total.LastTotalInfo hands it out.
 */
namespace ElneRa.Interfaces
{
    public interface ITotalInfo
    {
    }
}
