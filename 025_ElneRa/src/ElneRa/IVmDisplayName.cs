/*
 * Controls how item names are shown: a settable DisplayNameOptions value, one command and one
 * enabled flag per option, and flags for full name and wrapping.
 */
using System.Windows.Input;

namespace ElneRa
{

    public interface IVmDisplayName
    {
        DisplayNameOptions DisplayNameOption { get; set; }

        ICommand DisplayShotNameMultiLine { get; }

        ICommand DisplayShotName { get; }

        ICommand DisplayFullNameMultiLine { get; }


        bool NeedShowFullName { get; }
        bool NeedWrapName { get; } 

        bool IsDisplayFullNameMultiLineEnabled { get; }
        bool IsDisplayShotNameEnabled { get; }
        bool IsDisplayShotNameMultiLineEnabled { get; }
    }
}
