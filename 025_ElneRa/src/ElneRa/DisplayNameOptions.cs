/*
 * Name display modes stored as a byte; DisplayFullNameMultiLine is the default zero value.
 */
namespace ElneRa
{
    public enum DisplayNameOptions : byte
    {
        DisplayFullNameMultiLine,
        DisplayShotNameMultiLine,
        DisplayShotName
    }
}
