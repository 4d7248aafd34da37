/*
 * Describes a coded resource with read-only flags for being main and for being shown in the
 * LetterR and LetterE views.
 */
using ArosCore.Interfaces.Records;
namespace ElneRa.Interfaces
{
    public interface IVM_Resource: IVM_Code
    {
        bool IsMain { get; }

        bool NeedDisplayInLetterRView { get; }

        bool NeedDisplayInLetterEView { get;}
    }
}
