/*
 * Describes an index row of the estimate tree, listed under a main line and under the total.
 */
namespace ElneRa.Interfaces
{
    public interface IVM_Index : IVM_Item0
    {
    }
}
