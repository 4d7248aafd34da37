/*
 * One record of the data a print template prints.
 */
namespace ArosLeader.ViewModel
{
    public class ArosShetPointingData
    {
    }
}
