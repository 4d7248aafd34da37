// Stands in for the missing FenroTro.DaClipboard library: the clipboard monitor's contract, of
// which the callers use only the type.
namespace FenroTro.DaClipboard
{
    public interface IClipboardMonitor
    {
    }
}
