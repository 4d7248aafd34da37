/*
 * Describes a factor row (a charge or coefficient) of the estimate tree; IVM_Charge extends it.
 */
namespace ElneRa.Interfaces
{
    public interface IVM_Factor : IVM_Item0
    {
    }
}
