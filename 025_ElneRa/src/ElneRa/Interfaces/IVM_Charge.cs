/*
 * Describes a factor view model that adds a read-only IsTakeDown flag.
 */
namespace ElneRa.Interfaces
{
    public interface IVM_Charge: IVM_Factor
    {
        bool IsTakeDown { get;}
    }
}
