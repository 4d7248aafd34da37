/*
 * Gives a view model a string Code that can be read and set.
 */
namespace ElneRa.Interfaces
{
    public interface IVM_Code
    {
        string Code { get; set; }
    }
}
