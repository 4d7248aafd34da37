// Stands in for the missing CaltabexCommonWpf library: the base of the parts' dialog creators,
// which turn a view model into its window.
using System.Windows;

namespace CaltabexCommonWpf
{
    public abstract class AbstractDialogCreator
    {
        /// <summary>What the last dialog handed back to its caller.</summary>
        protected object IncomingResults { get; set; }

        protected abstract Window ViewModelToWindow(object vm);
    }
}
