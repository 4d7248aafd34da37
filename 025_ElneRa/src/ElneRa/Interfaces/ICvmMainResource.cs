/*
 * Combines the resource and main-line contracts and adds a freestanding flag and a replacement
 * image.
 */
using System.Windows.Media;
namespace ElneRa.Interfaces
{
    public interface ICvmMainResource: IVM_Resource, IVmMainLine
    {
        bool IsFreestandingMain { get; }

        ImageSource ReplaceImageSource { get; }
    }
}
